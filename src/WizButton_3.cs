/*
 * Follows the player picked by Joy each frame and clears the skill3 animator flag once
 * PlayerControl reports USEsk3 or STAP_ME. skill() starts that animation: it stops movement,
 * clears the four walk flags, sets skill3 and takes 100 mp. When STAP_ME is set, Update also
 * releases the STOP flags and restarts the walk animation that matches napr.
 */
using UnityEngine;
using UnityEngine.UI;
public class WizButton_3 : MonoBehaviour {
	public Transform target;
	public Transform netarget;
	public string  gg; //гамнокод но работает
	
	public GameObject Attakuyashaya_zona;
	public GameObject EBANY_UNTY;
	public Sprite rend;
	public int animstarted; //проверяет старто ли анимация
	
	public Button skillB;
	public GameObject chr; //чар
	public Button s1; //кнопки скилов
	public Button s2;
	public Button s3;
	public int debcadr;
	public bool loaded;
	public int fly;
	public int dalnostpolyota = 50;
	public float angle;
	public float speed_fly = 0.06f;
	void Start () 
	{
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
	// USEsk3 alone only clears skill3 and leaves the STOP flags set by skill() in place.
	if (playerctrl.USEsk3 == true) {
			anim.SetBool("skill3", false);
		}
		if (playerctrl.STAP_ME == true)
		{
			anim.SetBool("skill3", false);
			playerctrl.SKAZHI_SPIDU_STOP = 0;
			playerctrl.STOP = 0;
			// napr values 1 to 4 pick the up, right, down or left walk flag; any other value sets
			// none.
			switch(playerctrl.napr)
			{//анимации ходьбы
			case 1:	anim.SetBool("1Up", true);break;
			case 2: anim.SetBool("1Right", true); break;
			case 3: anim.SetBool("1Down", true); break;
			case 4: anim.SetBool("1Left", true); break;
			}
		}
		

		
		
	}
	
	public void skill ()
	{
		// netarget comes from the last Update, so this needs Update to have run first.
		PlayerControl playerctrl = netarget.GetComponent<PlayerControl>(); 
		gameobjscript objscript = netarget.GetComponent<gameobjscript>();
		chr = objscript.target;
		Animator anim = chr.GetComponent<Animator>(); //анимы
		playerctrl.STOP = 1; //остановка
		playerctrl.SKAZHI_SPIDU_STOP = 1;
		anim.speed = 1;
		fly = 0;

		//стопала для анимки
		anim.SetBool ("Right", false);
		anim.SetBool ("Left", false);
		anim.SetBool ("Up", false);
		anim.SetBool ("Down", false);
		anim.SetBool ("skill3", true);
		// 100 mp is taken here with no check of the current balance.
		playerctrl.mp -= 100;
	
	}
	
}
