using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop entry: clicking it hands its prefab and itself to the buy button, which reads prices and
/// spawn spots from here.
/// </summary>
public class buy_sold_script : MonoBehaviour {
	public GameObject prefab;
	public Transform Tthis;
	public Transform buyT;

	//ценник
	public int gold_price;
	public int stone_price;
	public int wood_price;

	public float px;
	public float py;

	public Transform ress;

	public string class_name;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	}

	public void click(){
		buy_sold_buybutt o = buyT.GetComponent<buy_sold_buybutt>();
		o.prefab = prefab;
		o.Thim = Tthis;

	}
}
