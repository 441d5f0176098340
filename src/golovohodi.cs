/*
 * While a collider stays in this trigger, sets this renderer to sorting order 5. It raises
 * starget's renderer to 6 when the touching object's PlayerControl is higher than starget.
 */
using UnityEngine;

public class golovohodi : MonoBehaviour {

	public Transform ctarget, starget;
	public GameObject target;
	public Renderer order;

	// Use this for initialization
	void Start () {

	}
	
	void OnTriggerStay2D(Collider2D other){

				ctarget = other.transform;

				PlayerControl Aplayer = ctarget.GetComponent<PlayerControl>();

				golovohodi Border = starget.GetComponent<golovohodi>();
				order.sortingOrder = 5;
				if(Aplayer.transform.position.y > Border.transform.position.y){
					Border.order.sortingOrder = 6;
				}


		}
	// Update is called once per frame
	void Update () {
	
	}
}
