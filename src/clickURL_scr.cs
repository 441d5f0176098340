using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class clickURL_scr : MonoBehaviour {

	public string url;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Opens url with the platform handler when a button calls click.
	/// </summary>
	public void click(){

		Application.OpenURL (url);
	}
}
