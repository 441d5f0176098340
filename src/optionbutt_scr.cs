/*
 * Locks or unlocks the rest of the interface around an options panel, with onotion, set per
 * instance, choosing the direction. With onotion true, click makes b1 to b24 and b27
 * non-interactable, shows bME and b26, and sets hide on the Scale_view found on b25. With onotion
 * false, it undoes each of those changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class optionbutt_scr : MonoBehaviour {
	public bool onotion;
	public Button b1, b2, b3, b4, b5, b6, b7, b8, b9, b10,b11, b12, b13, b14, b15,
	b16, b17, b18, b19, b20, b21, b22, b23, b24;
	public Transform b25;
	public GameObject b26;
	public Button b27;
	public GameObject bME;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void click () {
		// The two branches mirror each other. A button added to one branch must also be added to
		// the other, or it stays locked or unlocked after the panel closes. b25 must carry a
		// Scale_view component, since it is looked up on every click.
		if (onotion == true){
			b1.interactable = false;
			b2.interactable = false;
			b3.interactable = false;
			b4.interactable = false;
			b5.interactable = false;
			b6.interactable = false;
			b7.interactable = false;
			b8.interactable = false;
			b9.interactable = false;
			b10.interactable = false;
			b11.interactable = false;
			b12.interactable = false;
			b13.interactable = false;
			b14.interactable = false;
			b15.interactable = false;
			b16.interactable = false;
			b17.interactable = false;
			b18.interactable = false;
			b19.interactable = false;
			b20.interactable = false;
			b21.interactable = false;
			b22.interactable = false;
			b23.interactable = false;
			b24.interactable = false;
			b27.interactable = false;
			bME.SetActive(true);
			b26.SetActive(true);
			Scale_view Scale_viewScript = b25.GetComponent<Scale_view>();
			Scale_viewScript.hide = true;
		}
		else
		{
			b1.interactable = true;
			b2.interactable = true;
			b3.interactable = true;
			b4.interactable = true;
			b5.interactable = true;
			b6.interactable = true;
			b7.interactable = true;
			b8.interactable = true;
			b9.interactable = true;
			b10.interactable = true;
			b11.interactable = true;
			b12.interactable = true;
			b13.interactable = true;
			b14.interactable = true;
			b15.interactable = true;
			b16.interactable = true;
			b17.interactable = true;
			b18.interactable = true;
			b19.interactable = true;
			b20.interactable = true;
			b21.interactable = true;
			b22.interactable = true;
			b23.interactable = true;
			b24.interactable = true;
			b27.interactable = true;
			bME.SetActive(false);
			b26.SetActive(false);
			Scale_view Scale_viewScript = b25.GetComponent<Scale_view>();
			Scale_viewScript.hide = false;
		}
	}
}
