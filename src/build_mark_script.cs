/*
 * While the mark is occupied and its class is 1 or 2, it hides its own object each frame. When
 * excusme_flood is set, it destroys its collider and sprite renderer components instead.
 */
using UnityEngine;

public class build_mark_script : MonoBehaviour {
	public GameObject iam;
	public bool zanyato;
	public GameObject special1;
	public GameObject special_block;
    public bool excusme_flood = false;
    public BoxCollider2D solidsnake;
    public SpriteRenderer solidsnakeS;
    public GameObject prev_mark;
    public int mark_klass = 1;//1 - простой 2 - дар

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (zanyato == true && (mark_klass == 1 || mark_klass == 2)) {
			if (excusme_flood == false) {
				iam.SetActive (false);
			} else {
                Destroy(solidsnake);
                Destroy(solidsnakeS);
			}
		}
	}
}
