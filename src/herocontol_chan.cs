/*
 * Every frame, shows the hero control panel (HC) and icon (IC) matching the class_name of the
 * object that target's Joy component has selected. All four panels and archerjoy are hidden when
 * that object is a build mark, is not a Player, or is dead. For an archer it also fills the three
 * arrow-count texts and locks the button when every count is zero. Skill objects are shown only
 * when their sk level is not -1.
 */
using UnityEngine;
using UnityEngine.UI;

public class herocontol_chan : MonoBehaviour {

	public Transform target, netarget;
	public string gg;
	public GameObject archerHC, sqaierHC, mediqHC, wizardHC, archerIC, sqaierIC, mediqIC, wizardIC;
	public GameObject simplarrow_X, firearrow_X, poisonarrow_X;
	/// <summary>
	/// These Text components are cached in Start, so simplarrow_X, firearrow_X and poisonarrow_X
	/// must carry a Text before the first Update.
	/// </summary>
	private Text simplarrow_X_XT, firearrow_X_XT, poisonarrow_X_XT;
	public GameObject sqsk3, arsk3, wizsk2, wizsk3, archerjoy;
	public Transform archerjoyT;


	// Use this for initialization
	void Start () {
		simplarrow_X_XT = simplarrow_X.GetComponent<Text>();
		firearrow_X_XT = firearrow_X.GetComponent<Text>();
		poisonarrow_X_XT = poisonarrow_X.GetComponent<Text>();
	}

	void Update () {
		
		Joy joy = target.GetComponent<Joy>();
		netarget = joy.target;

		// Build marks are handled first, which skips the PlayerControl lookup for them.
		if(netarget.tag == "build_mark"){
			gg = string.Empty;
			archerHC.SetActive(false);
			mediqHC.SetActive(false);
			wizardHC.SetActive(false);
			sqaierHC.SetActive(false);
			archerjoy.SetActive(false);
		} else {
		
		PlayerControl playercontrol = netarget.GetComponent<PlayerControl>();

		if(netarget.tag == "Player"){
			gg = playercontrol.class_name;
		} else {
			gg = string.Empty;
		}

    	// The IC icons are changed only inside a class case. The dead, non-Player and build-mark
    	// branches leave them as they were.
    	if (netarget.tag == "Player") { 

			if(playercontrol.dead == true){
				archerjoy.SetActive(false);
				archerHC.SetActive(false);
				mediqHC.SetActive(false);
				wizardHC.SetActive(false);
				sqaierHC.SetActive(false);
			} else {

    	// A class_name matching no case leaves every panel and icon as it was.
    	switch (gg)
    	{
        	case "archer":
			AIarcher1  AIarc1 = netarget.GetComponent<AIarcher1>();

			// Joining the counts to an empty string turns them into text for display.
			simplarrow_X_XT.text = string.Empty + AIarc1.simpl_arrow_X;
			firearrow_X_XT.text = string.Empty + AIarc1.fire_arrow_X;
			poisonarrow_X_XT.text = string.Empty + AIarc1.poison_arrow_X;

			Button archbut = archerHC.GetComponent<Button>();
			archjoy archerjoyscr = archerjoyT.GetComponent<archjoy>();
			// With no arrows of any kind, the archer joystick's joyen is set to 0 and the button
			// is locked. Any nonzero count unlocks it again.
			if(AIarc1.poison_arrow_X == 0 && AIarc1.fire_arrow_X == 0 && AIarc1.simpl_arrow_X == 0){
				archerjoyscr.joyen = 0;
				archbut.interactable = false;
			} else {
				archbut.interactable = true;
			}
			// An sk3up of -1 hides the archer's third-skill object. Any other value shows it.
			if(playercontrol.sk3up != -1){
				arsk3.SetActive(true);
			} else{
				arsk3.SetActive(false);
			}
            archerHC.SetActive (true);
			archerjoy.SetActive(true);
            mediqHC.SetActive (false);
            wizardHC.SetActive (false);
			sqaierHC.SetActive(false);
			archerIC.SetActive (true);
            mediqIC.SetActive (false);
            wizardIC.SetActive (false);
			sqaierIC.SetActive(false);
			
			break;

        	// The medic case has no skill checks and only switches the panel and icon.
        	case "medic":
			archerjoy.SetActive(false);
			archerHC.SetActive (false);
            mediqHC.SetActive (true);
            wizardHC.SetActive (false);
			sqaierHC.SetActive(false);
			archerIC.SetActive (false);
            mediqIC.SetActive (true);
            wizardIC.SetActive (false);
			sqaierIC.SetActive(false);
			break;

        	case "wizard":
			archerjoy.SetActive(false);
			if(playercontrol.sk2up != -1){
				wizsk2.SetActive(true);
			} else{
				wizsk2.SetActive(false);
			}
			if(playercontrol.sk3up != -1){
				wizsk3.SetActive(true);
			} else{
				wizsk3.SetActive(false);
			}
			archerHC.SetActive (false);
            mediqHC.SetActive (false);
            wizardHC.SetActive (true);
			sqaierHC.SetActive(false);
			archerIC.SetActive (false);
            mediqIC.SetActive (false);
            wizardIC.SetActive (true);
			sqaierIC.SetActive(false);
			break;

			case "squaier":
			archerjoy.SetActive(false);
			if(playercontrol.sk3up != -1){
				sqsk3.SetActive(true);
			} else{
				sqsk3.SetActive(false);
			}
            archerHC.SetActive (false);
            mediqHC.SetActive (false);
            wizardHC.SetActive (false);
			sqaierHC.SetActive(true);
			archerIC.SetActive (false);
            mediqIC.SetActive (false);
            wizardIC.SetActive (false);
			sqaierIC.SetActive(true);
			break;
    	}
		}
		
		} else {
			archerjoy.SetActive(false);
			archerHC.SetActive(false);
			mediqHC.SetActive(false);
			wizardHC.SetActive(false);
			sqaierHC.SetActive(false);
		}
		}
	}
}
