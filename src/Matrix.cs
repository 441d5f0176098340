/*
 * Animates a camera zoom between a close view and a far view, one step per frame. click starts a
 * switch only when remod is 1, which means no move is running. Update then moves CameraControl's
 * distance by 0.2 per frame, turns this object, and slides the cx/cy offset toward zero or back
 * toward the saved xx/xy. remod stays 0 while the move runs.
 */
using UnityEngine;

public class Matrix : MonoBehaviour {
	
	public Transform camtarget;
	public GameObject HEROCONtar;
	public Transform readnamtar;
	public Transform chartar;
	public float xx;
	public float xy;
	public float zx;
	public float zy;
	/// <summary>
	/// With mod at its starting value of 3, neither branch in Update runs and click matches no
	/// case, so nothing moves until mod is set to 0 or 1.
	/// </summary>
	public int mod = 3;
	public int remod = 1;
	public float dis = -3.2f;
	
	void Start (){
		
		}
	
	public void click()
	{
		CameraControl camm = camtarget.GetComponent<CameraControl>();
		switch (remod)
		{
		case 1:
		switch (mod)
		{
		case 0:
			
			xx = camm.cx;
			xy = camm.cy;
			mod = 1;
			break;
		case 1:
			xx = camm.target.position.x;
			xy = camm.target.position.y;
			camm.cx = 0;
			camm.cy = 0;
			mod = 0;
			break;
		}
		break;
		case 0:
			break;
		}
	}
	// Update is called once per frame
	void Update () {
		
		CameraControl camm = camtarget.GetComponent<CameraControl>();
		
		if (mod == 1){
			if(camm.distance > -10.82)
			{
				HEROCONtar.SetActive(false);
				// Starting from dis -3.2, the distance reaches -11.0 after about 39 frames, and 39
				// × 360/78 gives a half turn.
				camm.distance = dis-0.2f;
				dis = camm.distance;
				remod = 0;
				transform.rotation = Quaternion.Euler (0,0,transform.rotation.eulerAngles.z+360f/78);
				// The integer division 78/2 gives 39, so cx reaches about zero over the same 39
				// steps.
				camm.cx = camm.cx+((0-xx)/(78/2));
				camm.cy = camm.cy+((0-xy)/(78/2));
				zx = camm.cx;
				zy = camm.cy;
			}else{
				remod = 1;
			}
			
		}
		
		if (mod == 0) {
			if(camm.distance < -3.3)
			{
				HEROCONtar.SetActive(true);
				camm.distance = dis+0.2f;
				dis = camm.distance;
				transform.rotation = Quaternion.Euler (0,0,transform.rotation.eulerAngles.z+360f/78);
				remod = 0;
				// Each offset only moves while it is inside ±7.28 (x) and ±4.55 (y).
				if(camm.cx<7.28 && camm.cx> -7.28)
				{
				camm.cx = camm.cx+((xx-zx)/(78/2));
				}
				if(camm.cy<4.55 && camm.cy> -4.55)
				{
				camm.cy = camm.cy+((xy-zy)/(78/2));
				}
			}else{
				remod = 1;
			}
		}
	}
}
