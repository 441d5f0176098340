using UnityEngine;

/// <summary>
/// Copies refer's layer onto this object once every 11 frames, not every frame.
/// </summary>
public class layer_refer_scr : MonoBehaviour {
	public GameObject refer;
	int stimer = 10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(stimer <= 0)
		{
			this.gameObject.layer = refer.layer;
			stimer = 10;
		}else
		{
			stimer --;
		}
	}
}
