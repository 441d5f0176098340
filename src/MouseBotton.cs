/*
 * While the left mouse button is held, each frame spawns both prefabs where the cursor ray hits a
 * collider, with z set to 0.
 */
using UnityEngine;
public class MouseBotton : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	public GameObject prefab;
	public GameObject prefabcube;
	
	void Update(){
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit)&& Input.GetKey(KeyCode.Mouse0))
		{
			Instantiate(prefab,new Vector3(hit.point.x,hit.point.y,0),Quaternion.identity);
			Instantiate(prefabcube,new Vector3(hit.point.x,hit.point.y,0),Quaternion.identity);
		}
		}
}
