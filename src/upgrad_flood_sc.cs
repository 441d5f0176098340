/*
 * Holds inspector references to twenty upgrade objects, four for each of four numbered types and
 * four for a game type, plus three integer counters. Start and Update are empty, so the class has
 * no behaviour of its own and only carries these fields.
 */
using UnityEngine;

public class upgrad_flood_sc : MonoBehaviour {

    public GameObject type_1_up_1;
    public GameObject type_1_up_2;
    public GameObject type_1_up_3;
    public GameObject type_1_up_4;

    public GameObject type_2_up_1;
    public GameObject type_2_up_2;
    public GameObject type_2_up_3;
    public GameObject type_2_up_4;

    public GameObject type_3_up_1;
    public GameObject type_3_up_2;
    public GameObject type_3_up_3;
    public GameObject type_3_up_4;

    public GameObject type_4_up_1;
    public GameObject type_4_up_2;
    public GameObject type_4_up_3;
    public GameObject type_4_up_4;

    public GameObject type_game_up_1;
    public GameObject type_game_up_2;
    public GameObject type_game_up_3;
    public GameObject type_game_up_4;

    public int type1;
    public int type2;
    public int type3;


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
