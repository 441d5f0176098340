/*
 * Runs the archer's hardshot skill as a state machine driven by sprite frames. skill() sets
 * hardshot to 1, bans the Joy, disables s2 and s3 and raises all four s* animator flags. While the
 * player is an archer and hardshot is 1, Update spawns Attakuyashaya_zona into EBANY_UNTY on one
 * of four start frames. With animstarted at 1, it ends the shot on one of four end frames by
 * freezing the animator on a facing flag, lifting the Joy ban and re-enabling s2 and s3. Every
 * frame it also copies speed_fly and dalnostpolyota onto the spawned object's arrowFLY.
 */
using UnityEngine;
using UnityEngine.UI;
public class button_3 : MonoBehaviour {
	public Transform target;
	public Transform netarget;
	public GameObject Attakuyashaya_zona;
	public GameObject EBANY_UNTY;
	public string  gg; //гамнокод но работает
	
	public Sprite rend;
	public int animstarted; //проверяет старто ли анимация
	public int debcadr;	
	public int hardshot;
	public int fly; //режим полета в углы (чтобы заранее не расчитывать,куда идти)
	
	public Button skillB;
	public GameObject chr; //чар
	public Transform s1; //кнопки скилов
	public Button s2;
	public Button s3;
	/// <summary>
	/// Both of these are pushed onto the spawned arrowFLY every frame while EBANY_UNTY exists.
	/// </summary>
	public int dalnostpolyota = 70;
	public float speed_fly = 0.06f;
	
	void Start () 
	{
		// Resolves skillB to the Button component on the object that skillB points at.
		skillB = skillB.GetComponent<Button>();
	}
	
	void Update ()
	{
		Joy joyscr = target.GetComponent<Joy>(); //выбираем ближайшего игрока
		netarget = joyscr.target;
		PlayerControl playerctrl= netarget.GetComponent<PlayerControl>(); //переменные игрока
		gg =  playerctrl.class_name;
		gameobjscript objscript = netarget.GetComponent<gameobjscript>();
		chr = objscript.target;
		Animator anim = chr.GetComponent<Animator>(); //анимы

		if (gg == "archer")
		{
			transform.localScale = new Vector3(Screen.width/480, Screen.height/270,1);//масштабируем до нужного размера
			// On 1920x1080 the position is (1728,540,0), at the same x as button_1 and higher up
			// the screen.
			transform.position = new Vector3(Screen.width - ((Screen.width/10)),Screen.height/2,0);
		}
		else
		{
			// Negative screen coordinates place the button outside the visible area for
			// non-archers.
			transform.position = new Vector3(-Screen.width,-Screen.height,0);
		}

		// hardshot gates all frame checks, so these archer2_* frames trigger nothing here until
		// skill() has run.
		if (gg == "archer" && hardshot == 1)
		{
			//зона атаки создаётся по кадру анимации игрока
			if (animstarted == 0 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_1 (UnityEngine.Sprite)")
			{
				GameObject wallattack =  Instantiate (Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
				wallattack.transform.position = new Vector3(netarget.position.x, netarget.position.y-0.3f, 0);
				EBANY_UNTY = wallattack;
				wallattack.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().user = netarget;
				// debcadr is set together with animstarted, and the end checks below require both
				// to be 1.
				debcadr = 1;
				animstarted = 1;
			}
			
			if (animstarted == 0 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_13 (UnityEngine.Sprite)")
			{
				GameObject wallattack =  Instantiate (Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
				// Rotation differs per start frame: none for archer2_1, -90 for archer2_13, 90 for
				// archer2_5 and 180 for archer2_9, all about z.
				wallattack.transform.rotation = Quaternion.Euler (0, 0, -90);
				wallattack.transform.position = new Vector3(netarget.position.x-0.1f, netarget.position.y-0.2f, 0);
				EBANY_UNTY = wallattack;
				wallattack.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().user = netarget;
				debcadr = 1;
				animstarted = 1;
			}
			
			if (animstarted == 0 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_5 (UnityEngine.Sprite)")
			{
				GameObject wallattack =  Instantiate (Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
				wallattack.transform.rotation = Quaternion.Euler (0, 0, 90);
				wallattack.transform.position = new Vector3(netarget.position.x+0.1f, netarget.position.y-0.1f, 0);
				EBANY_UNTY = wallattack;
				wallattack.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().user = netarget;
				debcadr = 1;
				animstarted = 1;
			}
			
			if (animstarted == 0 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_9 (UnityEngine.Sprite)")
			{
				GameObject wallattack =  Instantiate (Attakuyashaya_zona, new Vector3(-100, -100, 0), Quaternion.identity) as GameObject;
				wallattack.transform.position = new Vector3(netarget.position.x, netarget.position.y+0.15f, 0);
				wallattack.transform.rotation = Quaternion.Euler (0, 0, 180);
				EBANY_UNTY = wallattack;
				wallattack.GetComponent<arrowFLY>().attarr.GetComponent<melescriptP>().user = netarget;
				debcadr = 1;
				animstarted = 1;
			}
			
			
			
			// The end blocks differ only in the facing flag: archer2_2 sets Down, archer2_14 Up,
			// archer2_4 Left and archer2_8 Right. Each sets hardshot to 0, which stops the whole
			// block until the next skill() call.
			if (debcadr == 1  && animstarted == 1 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_2 (UnityEngine.Sprite)")
			{
				anim.SetBool("sDown", false);
				anim.SetBool("sUp", false);
				
				anim.SetBool("sLeft", false);
				anim.SetBool("sRight", false);
				playerctrl.SKAZHI_SPIDU_STOP = 0;
				anim.speed = 0;
				hardshot = 0;
				// Lifts the Joy ban that skill() set.
				target.GetComponent<Joy>().joyban = 0;
				//анимация заморожена,чтение цикла кадров останавливается
				//возврат в первоначальную позицию и возвращение управления
				anim.SetBool("Down", true);
				s2.enabled = true;
				s3.enabled = true;
				archjoy joyskill = s1.GetComponent<archjoy>();
				// joyen is left at 0 when the shot ends.
				joyskill.joyen = 0;
				animstarted = 0;
			}
			if (debcadr == 1  && animstarted == 1 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_14 (UnityEngine.Sprite)")
			{
				
				anim.SetBool("sDown", false);
				anim.SetBool("sUp", false);
				
				anim.SetBool("sLeft", false);
				anim.SetBool("sRight", false);
				playerctrl.SKAZHI_SPIDU_STOP = 0;
				
				anim.speed = 0;
				hardshot = 0;
				target.GetComponent<Joy>().joyban = 0;
				anim.SetBool("Up", true);
				s2.enabled = true;
				s3.enabled = true;
				archjoy joyskill = s1.GetComponent<archjoy>();
				joyskill.joyen = 0;
				animstarted = 0;
			}
			if (debcadr == 1 && animstarted == 1 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_4 (UnityEngine.Sprite)")
			{
				
				anim.SetBool("sDown", false);
				anim.SetBool("sUp", false);
				
				anim.SetBool("sLeft", false);
				anim.SetBool("sRight", false);
				playerctrl.SKAZHI_SPIDU_STOP = 0;
				
				anim.speed = 0;
				//vozvrat v poziciy
				target.GetComponent<Joy>().joyban = 0;
				anim.SetBool("Left", true);
				s2.enabled = true;
				s3.enabled = true;
				archjoy joyskill = s1.GetComponent<archjoy>();
				joyskill.joyen = 0;
				hardshot = 0;
				animstarted = 0;
			}
			if (debcadr == 1 && animstarted == 1 && chr.GetComponent<SpriteRenderer>().sprite.ToString() == "archer2_8 (UnityEngine.Sprite)")
			{
				anim.SetBool("sDown", false);
				anim.SetBool("sUp", false);
				
				anim.SetBool("sLeft", false);
				anim.SetBool("sRight", false);
				playerctrl.SKAZHI_SPIDU_STOP = 0;
				
				anim.speed = 0;
				target.GetComponent<Joy>().joyban = 0;
				anim.SetBool("Right", true);
				s2.enabled = true;
				s3.enabled = true;
				archjoy joyskill = s1.GetComponent<archjoy>();
				joyskill.joyen = 0;
				hardshot = 0;
				animstarted = 0;
			}
		}
		
		

		//присваиваем нужные значения
		if (EBANY_UNTY != null)
		{
			// Runs outside the archer and hardshot checks, whenever a spawned object still exists.
			// Unity's null check also treats a destroyed object as null.
			arrowFLY arrowflyscr = EBANY_UNTY.GetComponent<arrowFLY>();
			arrowflyscr.speed_fly = speed_fly;
			arrowflyscr.dalnostpolyota = dalnostpolyota;
		}
	}
	

	public void skill ()
	{
		// Starts only while s3 is active and enabled. Because it disables s3 itself, a second
		// press does nothing before an end frame re-enables it.
		if (s3.isActiveAndEnabled ) {
			
			PlayerControl playerctrl = netarget.GetComponent<PlayerControl> (); //переменные игрока
			gameobjscript objscript = netarget.GetComponent<gameobjscript> ();
			chr = objscript.target;
			
			s2.enabled = false;
			Animator anim = chr.GetComponent<Animator> (); //анимы
			hardshot = 1;
			playerctrl.SKAZHI_SPIDU_STOP = 1;
			anim.speed = 1;
			s3.enabled = false;
			fly = 0;
			// joyban 1 blocks the Joy until one of the end frames in Update sets it back to 0.
			target.GetComponent<Joy>().joyban = 1;
			archjoy joyskill = s1.GetComponent<archjoy>();
			joyskill.joyen = 0;
			anim.SetBool ("Right", false);
			anim.SetBool ("Left", false);
			anim.SetBool ("Up", false);
			anim.SetBool ("Down", false);
			anim.SetBool ("sDown", true);
			anim.SetBool ("sUp", true);
			anim.SetBool ("sLeft", true);
			anim.SetBool ("sRight", true);
		}
		
	}
	
}
