using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// The shop toggle is locked while the shop is animating or the upgrade panel is open.
/// </summary>
public class ban_shop_batt_scr : MonoBehaviour {

	public Transform shop;
	public Toggle me;
	public bool upgropened;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		Scale_view shopa = shop.GetComponent<Scale_view>();
		// A non-short-circuit OR: both operands are always evaluated.
		if (shopa.anim == true | upgropened == true) {
			me.interactable = false;
		} else {
			me.interactable = true;
		}
	}
}
