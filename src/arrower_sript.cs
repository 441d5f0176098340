/*
 * Runs a two-arrow aiming minigame. Arrows sweep in turn, and each click freezes one arrow and
 * starts the other. Every second click drops a marker where the two arrows cross and adds a score
 * that depends on the horizontal arrow's x and the vertical arrow's y. The score goes into
 * awsomepos, kept for the reward, and into awsomeREPOS, which Update drains to play the meter.
 * Flags on readygo_sc start and reset a round. After ten clicks and a drained meter, Update rolls
 * a bonus, plays its animation and writes the bonus id and multiplier onto the nominant's
 * PlayerControl.
 */
using UnityEngine;
using UnityEngine.UI;

public class arrower_sript : MonoBehaviour {
	public GameObject hor;//горизонтальная стрелка
	public GameObject ver;//вертикальная стрелка
	public Transform horT;
	public Transform verT;
	public Button bootan; //кнопик
	//метки (попонтов)
	public Transform po1;
	public Transform po2;
	public Transform po3;
	public Transform po4;
	public Transform po5;
	//сами попонты
	public GameObject Gpo1;
	public GameObject Gpo2;
	public GameObject Gpo3;
	public GameObject Gpo4;
	public GameObject Gpo5;

	public int clickN;//количество кликов
	public float animspeed;//скорость анимации

	public bool DOIT;
	public bool END;
	public GameObject nagrade;//скрин наград
	private Text nagradeT;//текст наград
	public Transform redygo;

	public GameObject awsometrG;//объект айсовметра (ахахха ну пусть объектом уже будет)
	public Transform awsometr;// трансформ для подвижного скрипта айсовметра
	public float awsomepos;//позиция айсовметра
	/// <summary>
	/// Score the meter has yet to play. Update lowers it by 2 per frame while the meter runs at
	/// speed 2, so a 170-point hit plays for 85 frames.
	/// </summary>
	public float awsomeREPOS;// позиция для репоса (НЕ РЕПОСА как в стим)
	public Transform nominant;
	public Transform neminant;
	public int random;

	public GameObject nagradepic;
	public Transform Tnagrade;


	void Start () {
		nagradeT = nagrade.GetComponent<Text>();
	}
	

	void Update () {
		// On GO the vertical arrow is frozen, so the first click of a round falls into the second
		// branch of click() and fixes x first.
		readygo_sc x = redygo.GetComponent<readygo_sc>();
		if (x.GO == true) {
			DOIT = true;
			Animator yv1 = ver.GetComponent<Animator>();
			yv1.speed = 0f;//сразу стопаем, чтобы рассмотреть в начале

			awsometrG.SetActive(true);//дальше присваиваем true чтобы видеть эти двое
			hor.SetActive(true);

			AWSOMETR_SCR z = awsometr.GetComponent<AWSOMETR_SCR>();
			z.animspeed = 0f;//пауск для анимации долен быть
		}
		//когда все закрываем ваще
		if (x.closethisbuullshit == true) {
			// Reset for the next round: flags, click count, markers and both scores are cleared,
			// the horizontal arrow restarts at speed 1, and the close flag and point are released.
			sqtrener_sc closepoint = neminant.GetComponent<sqtrener_sc>();

			DOIT = false;
			END = false;
			nagrade.SetActive(false);

			Animator yh1 = hor.GetComponent<Animator>();
			yh1.speed = 1f;

			clickN = 0;

			nagradepic.SetActive(false);
			awsomeREPOS = 0f;
			Gpo1.SetActive(false);
			Gpo2.SetActive(false);
			Gpo3.SetActive(false);
			Gpo4.SetActive(false);
			Gpo5.SetActive(false);
			nagradepic.SetActive(false);

			closegamescript closet = Tnagrade.GetComponent<closegamescript>();
			closet.closed = false;

			awsomepos = 0f;
			nagrade.SetActive(false);

			//точка
			closepoint.point = false;
		}
		if (DOIT == true) {
			AWSOMETR_SCR z = awsometr.GetComponent<AWSOMETR_SCR>();
			if (awsomeREPOS > 0f) {
				z.animspeed = 2f;
				awsomeREPOS = awsomeREPOS - 2f;
			} else {
				z.animspeed = 0f;
			}
			// The reward waits for the tenth click and for awsomeREPOS to be drained, which is
			// when animspeed was set to 0 just above.
			if (clickN >= 10) {
				if (z.animspeed == 0f) {

					DOIT = false;
					END = true;

					// Random.Range with ints excludes the upper bound, so this gives 1 to 16.
					random = Random.Range (1,17);
					z.animspeed = 0f;

					nagrade.SetActive(true);//включаем чтобы видеть

					PlayerControl subject = nominant.GetComponent<PlayerControl>();

					nagradepic.SetActive(true);
					Animator xaxa = nagradepic.GetComponent<Animator>();

					xaxa.SetBool ("inviz", true);

					// Rolls sharing an animation are folded onto one id, so each animation bool
					// ends with a single stored bonus: 1-3 become 4, 5 becomes 6, 7 becomes 16, 8
					// becomes 14, 9 becomes 10 and 13 becomes 11.
					switch(random)
					{
					case 1:
						xaxa.SetBool("agiup", true);random=4;
						break;
					case 2:
						xaxa.SetBool("agiup", true);random=4;
						break;
					case 3:
						xaxa.SetBool("agiup", true);random=4;
						break;
					case 4:
						xaxa.SetBool("agiup", true);
						break;
					case 5:
						xaxa.SetBool("powpowup", true);random=6;
						break;
					case 6:
						xaxa.SetBool ("powpowup", true);
						break;
					case 7:
						xaxa.SetBool ("rangeup", true);random=16;
						break;
					case 8:
						xaxa.SetBool ("archsk3up", true);random=14;
						break;
					case 9:
						xaxa.SetBool ("attspeedup", true);random=10;
						break;
					case 10:
						xaxa.SetBool ("attspeedup", true);
						break;
					case 11:
						xaxa.SetBool("attup", true);
						break;
					case 12:
						xaxa.SetBool("critup", true);
						break;
					case 13:
						xaxa.SetBool ("attup", true);random=11;
						break;
					case 14:
						xaxa.SetBool("archsk3up", true);
						break;
					case 15:
						xaxa.SetBool("bullup", true);
						break;
					case 16:
						xaxa.SetBool("rangeup", true);
						break;
					}


					closegamescript closet = Tnagrade.GetComponent<closegamescript>();
					closet.closed=true;

					subject.adishinBON = random;

					// Adds one multiplier step for each started 200 points. For example, awsomepos
					// 450 steps through 450, 250 and 50, giving +3. A score of zero or below adds
					// nothing.
					while(awsomepos>0f){subject.adishinBONX++; awsomepos = awsomepos-200f;}

					DOIT = false;

					nagradeT.text = "X"+subject.adishinBONX*100/100f;
				}
			}
		}

	}

	//кликнули
	public  void click(){
		if (DOIT == true) {
			clickN = clickN + 1;




			Animator yh1 = hor.GetComponent<Animator>();//горизонтальная стрелка
			Animator yv1 = ver.GetComponent<Animator>();//вертикальная стрелка


			// Even clicks land here: the previous click froze the horizontal arrow and the
			// vertical one is moving, so both coordinates are now fixed.
			if (yh1.speed == 0f && yv1.speed != 0f) {

				//ставим метку результата
				switch (clickN) {
				// Clicks 2, 4, 6, 8 and 10 place markers 1 to 5 at the horizontal arrow's x and
				// the vertical arrow's y.
				case 2:po1.transform.position = new Vector3(horT.position.x, verT.position.y, 0f);
					hor.SetActive(true);
					Gpo1.SetActive(true);
					break;
				case 4:po2.transform.position = new Vector3(horT.position.x, verT.position.y, 0f);
					hor.SetActive(true);
					Gpo2.SetActive(true);
					break;
				case 6:po3.transform.position = new Vector3(horT.position.x, verT.position.y, 0f);
					hor.SetActive(true);
					Gpo3.SetActive(true);
					break;
				case 8:po4.transform.position = new Vector3(horT.position.x, verT.position.y, 0f);
					hor.SetActive(true);
					Gpo4.SetActive(true);
					break;
				case 10:po5.transform.position = new Vector3(horT.position.x, verT.position.y, 0f);
					Gpo5.SetActive(true);
					break;
				}


				// Only one axis is scored, chosen by comparing the signed x-390 with half of
				// y-250. For x=420, y=260: 30 > 5 and x > 390, so 200-30 = 170 is added. For
				// x=300, y=200: -90 is not above -25 and y <= 250, so (200-150)*1.25 = 62.5 is
				// added.
				if (horT.position.x - 390f > (verT.position.y - 250f)/2) {//если хапоол нанизу (есть место)
					if (horT.position.x > 390F) {//зеленой до конца
						awsomeREPOS = awsomeREPOS + (200f-(horT.position.x - 390f));
						awsomepos = awsomepos + (200f-(horT.position.x - 390f));


					} else {//в зелейно зоне ось х
						awsomeREPOS = awsomeREPOS + (horT.position.x - 200f);
						awsomepos = awsomepos + (horT.position.x - 200f);
					}
				} else {
					if (verT.position.y > 250f) {
						awsomeREPOS = awsomeREPOS + (150f-(verT.position.y - 250f))*1.25f;
						awsomepos = awsomepos + (150f-(verT.position.y - 250f))*1.25f;
					} else {
						awsomeREPOS = awsomeREPOS + (verT.position.y - 150f)*1.25f;
						awsomepos = awsomepos + (verT.position.y - 150f)*1.25f;
					}
				}

				// Each scoring click speeds up the next sweep: 2 after click 2, rising to 6 after
				// click 10.
				yh1.speed = 1f + clickN/2f;//клацанул - ускорил
				yv1.speed = 0f;
				ver.SetActive(false);

			} else if (yv1.speed == 0f && yh1.speed != 0f) {
				ver.SetActive(true);
				hor.SetActive(false);
				yv1.speed = 1f + clickN/2f;//клацанул - ускорил
				yh1.speed = 0f;
			}
		}

	}
}
