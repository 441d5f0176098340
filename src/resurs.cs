/*
 * Shows three resource totals. Start caches the Text components of gold_text, stone_text and
 * wood_text, and every Update writes gold, stone and wood into them.
 */
using UnityEngine;

public class resurs : MonoBehaviour {

    public float gold;
    public float stone;
    public float wood;
    public GameObject gold_text;
    public GameObject stone_text;
    public GameObject wood_text;
    public Transform CONC;
    public UnityEngine.UI.Text goldT;
    public UnityEngine.UI.Text stoneT;
    public UnityEngine.UI.Text woodT;
        

	// Use this for initialization
	void Start () {
        goldT = gold_text.GetComponent<UnityEngine.UI.Text>();
        stoneT = stone_text.GetComponent<UnityEngine.UI.Text>();
        woodT = wood_text.GetComponent<UnityEngine.UI.Text>();
    }
	
	// Update is called once per frame
	void Update () {

        // Concatenating with string.Empty converts each float to its default text form; for
        // example, 12.5 gives "12.5".
        goldT.text = string.Empty + gold;
        stoneT.text = string.Empty + stone;
        woodT.text = string.Empty + wood;


	
	}
}
