/*
 * Runs a timing minigame. A marker slides back and forth between x 100 and 600, and each click
 * freezes the axe animator and plays a hit or miss animation. Centre hits add a point to awsomepos
 * and play the meter. Flags on readygo_sc start and reset the round. After ten clicks, half the
 * score becomes the quarry_resup animation speed and the reward text.
 */
using UnityEngine;
using UnityEngine.UI;


public class axe_minig : MonoBehaviour {
	
	public bool DOIT;
	public bool END;
	
	public GameObject nagrade;//скрин наград
	public Transform Tnagrade;
	private Text nagradeT;//текст наград
	
	public Transform redygo;
	
	public GameObject awsometrG;//объект айсовметра (ахахха ну пусть объектом уже будет)
	public GameObject gamemarkG;
	public Transform awsometr;// трансформ для подвижного скрипта айсовметра
	public float awsomepos;//позиция айсовметра
	public Transform nominant;
	
	public GameObject quarryboard;
	
	public GameObject axe;
	public bool clicked;
	public int clickN;
	public bool napr;//направления движения
	public int pos;
	public int posH;

	public Button bootan;

	public Transform lam1;
	public Transform lam2;

	public bool leftmiss;
	public bool rightmiss;
	public bool centr;

	public Animator lamberanim;
	public bool offanims;
	
	// Use this for initialization
	void Start () {
		nagradeT = nagrade.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// The board's open bool is cleared as soon as it is seen, so it acts as a one-frame
		// trigger.
		Animator bardovivscr = quarryboard.GetComponent<Animator>();
		if (offanims == true) {
			lamberanim.SetBool ("centr", false);
			lamberanim.SetBool ("mleft", false);
			lamberanim.SetBool ("mright", false);
		}

		if (bardovivscr.GetBool ("open") == true) {
			bardovivscr.SetBool ("open", false);
		}
		readygo_sc x = redygo.GetComponent<readygo_sc>();
		//готов
		if (x.GO == true) {
			DOIT = true;
			awsometrG.SetActive(true);//дальше присваиваем true чтобы видеть
			AWSOMETR_SCR z = awsometr.GetComponent<AWSOMETR_SCR>();
			z.animspeed = 0f;//пауск для анимации долен быть
			bootan.interactable = true;
		}
		//когда все закрываем ваще
		if (x.closethisbuullshit == true) {
			quarry_resup closepoint = nominant.GetComponent<quarry_resup>();
			Animator kurok = axe.GetComponent<Animator>();
			clickN = 0;
			clicked = false;

			awsomepos = 0f;
			kurok.speed = 1f;

			posH = 0;
			
			nagrade.SetActive(false);
			
			//точка
			closepoint.point = false;

			bootan.interactable = false;
		}
		//начало игры
		if (DOIT == true) {

			//кликнули
			if (clicked == true) {
				// This class only reads centr, leftmiss and rightmiss. A centre hit plays the
				// meter at speed 2 and adds 1 to awsomepos.
				if (centr == true) {
					lamberanim.SetBool ("centr", true);

					AWSOMETR_SCR z = awsometr.GetComponent<AWSOMETR_SCR>();
					z.animspeed = 2f;
					awsomepos += 1f;
				} else if (leftmiss == true) {
					lamberanim.SetBool ("mleft", true);
				} else if (rightmiss == true) {
					lamberanim.SetBool ("mright", true);
				}
				clicked = false;
			} else {//нулевое действие
				AWSOMETR_SCR z = awsometr.GetComponent<AWSOMETR_SCR>();
				// The meter stops once its own awsoms counter catches up with the score.
				if (z.awsoms >= awsomepos) {
					z.animspeed = 0f;
				}
				Animator kurok = axe.GetComponent<Animator>();
				if (kurok.speed != 0f) {
					bootan.interactable = true;
				}
				// The marker bounces between x 100 and 600 at 2+2*clickN units per frame, e.g. 8
				// after three clicks. After a turn at 600, the second check runs in the same
				// frame, so the marker reverses at once.
				if (napr == false) {
					if (this.transform.position.x <= 600f) {
						this.transform.Translate(2f+2*clickN,0f,0f);
					} else {
						napr = true;
					}
				}
				if (napr == true) {
					if (this.transform.position.x >= 100f) {
						this.transform.Translate(-2f-2*clickN,0f,0f);
					} else {
						napr = false;
					}
				}
			}
			// The tenth click's clicked flag was cleared above in this same frame, so the round
			// ends right after that hit is resolved.
			if (clickN >= 10 && clicked == false) {

				DOIT = false;
				END = true;
				AWSOMETR_SCR z = awsometr.GetComponent<AWSOMETR_SCR>();
				z.animspeed = 0f;

				nagrade.SetActive(true);//включаем чтобы видеть

				closegamescript closet = Tnagrade.GetComponent<closegamescript>();
				closet.closed=true;

				quarry_resup quarry = nominant.GetComponent<quarry_resup>();
				// Seven centre hits give awsomepos 7, so 3.5 is used as the animation speed and
				// shown as the multiplier.
				quarry.animspeed = awsomepos/2;
				quarry.point = false;				

				nagradeT.text = "lamber X"+awsomepos/2;

			}
		}
		
	}
	
	//кликнули
	public  void click(){
		if (DOIT == true) {
			Animator kurok = axe.GetComponent<Animator>();
			// Update re-enables the button only while this animator speed is non-zero. Within this
			// class, only the close reset sets it back to 1.
			kurok.speed = 0f;
			clicked = true;
			clickN++;
			posH = 0;

			bootan.interactable = false;
		}
	}
}
