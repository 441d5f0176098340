/*
 * Closes the upgrade panel: closethis sets close, tells the ban_shop_batt_scr on togle that the
 * upgrade panel is no longer open, and blanks the gold, stone and wood texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class upgrOK : MonoBehaviour {
    public bool close;
    public Transform togle;

    public GameObject gold_text;
    public GameObject stone_text;
    public GameObject wood_text;

    private Text goldT;
    private Text stoneT;
    private Text woodT;
    // Use this for initialization
    void Start () {

        // The Text components are cached here, so closethis must not run before Start.
        this.goldT = gold_text.GetComponent<Text>();
        this.stoneT = stone_text.GetComponent<Text>();
        this.woodT = wood_text.GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void closethis ()
    {
        close = true;
        ban_shop_batt_scr gt = togle.GetComponent<ban_shop_batt_scr>();
        gt.upgropened = false;
        this.goldT.text = string.Empty;
        this.stoneT.text = string.Empty;
        this.woodT.text = string.Empty;
    }
}
