/*
 * Shows an interstitial ad on the first Update. When close and closed are both set, it re-enables
 * the control canvases, hides quarryboard and clears closed so this runs once.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
public class closegamescript: MonoBehaviour {
	
	public bool close;
	public bool closed;
	private int pos;

	public GameObject quarryboard;

	public Canvas controlUI; 
	public Canvas changeViewUI;

	private bool rek;
	public Transform CONC;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (rek != true) {
			string appKey = "YOUR_APPODEAL_APP_KEY";
			Appodeal.initialize (appKey, Appodeal.INTERSTITIAL);
			Appodeal.show(1);
			rek = true;

		}

		if (close == true) {
			if (closed == true) {

						controlUI.enabled = true; 
						changeViewUI.enabled = true;

						closed = false;
						
						// With rek false, the next Update initializes and shows the ad again.
						rek = false;
						
						quarryboard.SetActive (false);
						
				
		
			}

		}

	}
}
