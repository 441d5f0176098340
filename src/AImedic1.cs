/*
 * Runs one medic character each frame as a state machine keyed by EventID: idle with AI decisions
 * (0), a healing projectile skill (1), an attack projectile skill (2), a skill that ends by
 * starting to drag another character (3), death (4), a hit reaction (5) and a push-back (6).
 * Update first does shared setup: joystick choice, animation speed, drag-zone visibility,
 * forced-idle and death overrides, and walk speed. It then runs the current state's branch, which
 * sets Animator bools and writes flags on the sibling PlayerControl. A state returns to 0 through
 * PlayerControl's STAP_ME flag, and haveadamage and keepdown divert skill states to 5 and 6. In
 * pl.napr, 1 is up, 2 right, 3 down and 4 left throughout.
 */
using UnityEngine;
using UnityEngine.UI;

public class AImedic1 : MonoBehaviour {
	
	//Анимации
	public int EventID; //Идентификатор персонажа - к примеру 0-всё норм, 1-начинает делать скилл 1 и т.д
	
	/// <summary>
	/// Target for the AI's attack check: the ally when one is chosen, otherwise the EnemyAI target.
	/// </summary>
	public Transform Etarget; //Текущая цель 
	
	/// <summary>
	/// Drawn again on each idle AI frame, in [-40, 12) normally and in [-250, 0) while piecemod is
	/// set. Values under -35 consider choosing an ally. Values above 1 consider attacking. Values
	/// above -200 allow the heal cast, in piecemod only.
	/// </summary>
	public int randomN; //Рандомайзер рандома :)
	/// <summary>
	/// Heal-chance roll, compared with 50 when choosing an ally and with hpMAX / 1.5 when deciding
	/// whether to keep healing.
	/// </summary>
	public int randomA;
	
	private bool stackdeb;
	public bool celyoos = true;
	
	public bool animirooyoos;
	/// <summary>
	/// Each push step in state 6 moves the character overPOW / 100 units; with 16 steps in all,
	/// overPOW 5 covers 0.8 units.
	/// </summary>
	public float overPOW; //Сила толкания
	
	/// <summary>
	/// Raised in state 6 after the 15 follow-up push steps; state 6 ends only when this flag and
	/// pl.STAP_ME are both set.
	/// </summary>
	public bool STAP_HIM;
	
	/// <summary>
	/// Copied into every projectile spawned by states 1 and 2, together with speed_fly.
	/// </summary>
	public int dalnostpolyota = 10;
	
	public float speed_fly = 0.001f;
	
	public bool zhmur_found; //Увидело зомби для медика или обратное маслины
	/// <summary>
	/// The character being dragged; state 0 dereferences it whenever tashim_maslynoo is true, so it
	/// must be assigned before state 3 turns dragging on.
	/// </summary>
	public Transform zhmur_for_trn; //Трнс
	/// <summary>
	/// Turned on when state 3 ends, and turned off in state 0 once the dragged character reports
	/// inbed.
	/// </summary>
	public bool tashim_maslynoo; //Разрешить на перетаскивание медиков
	/// <summary>
	/// Counts the push steps after the first one in state 6; it goes back to 0 when the state ends.
	/// </summary>
	public int posT;
	
	/// <summary>
	/// Holds the most recently spawned projectile instance.
	/// </summary>
	public GameObject EBANY_UNTY;
	
	/// <summary>
	/// Set by pl.special and used up by pl.special2, so each spawn needs a special before it. It is
	/// cleared after spawning, and in states 1 and 2 it can also be cleared before the special
	/// check.
	/// </summary>
	public bool loaded ; //Загружен ли скилл

	public	GameObject Attakuyashaya_zona;
	
	public Transform joytar;
	public Transform jo1;
	public Transform jo2;
	
	/// <summary>
	/// Drag zones, one per side; state 0 places the dragged character at the zone opposite the
	/// medic's facing.
	/// </summary>
	public GameObject zhvozU;
	public GameObject zhvozD;
	public GameObject zhvozL;
	public GameObject zhvozR;
	
	/// <summary>
	/// When set, each frame shows only the zone that matches pl.napr.
	/// </summary>
	public bool bananabag;
	/// <summary>
	/// Heal mode: set when an ally is chosen for healing, and cleared when the medic gives up on
	/// that ally.
	/// </summary>
	public bool piecemod;
	/// <summary>
	/// Gates the one-time animator resets in states 1, 4, 5 and 6. Each reset clears the flag;
	/// state 0, setting a direction pose, or the countdown at the top of Update sets it again.
	/// </summary>
	public bool SUPER_FPS_SAVER = true;
	
	/// <summary>
	/// Frames left before a cleared SUPER_FPS_SAVER is forced back to true.
	/// </summary>
	private int fps_saver_countdown;
	
	public float angle;
	
	public Transform target;
	/// <summary>
	/// Spawn point for the projectiles of states 1 and 2.
	/// </summary>
	public Transform netarget;
	/// <summary>
	/// Ally chosen for healing. State 1's end step reads it without a null check, so it has to stay
	/// set through a heal cast.
	/// </summary>
	public Transform frendTarget;
	
	/// <summary>
	/// Object that carries the charflood component, read for two-player mode and for the shared
	/// attack-speed bonus.
	/// </summary>
	public Transform CONC;
	
	public string gg;
	
	public Sprite rend;
	
	public GameObject chr;
	
	
	private PlayerControl pc;
	
	private bool circle = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// While the flag is cleared, this counts down 140 frames and then sets it again. With the
	// counter still at 0, the first cleared frame sets it again at once.
	if (!SUPER_FPS_SAVER) {
	if (fps_saver_countdown > 0) {
	fps_saver_countdown--;
	} else {
	fps_saver_countdown = 140;
	SUPER_FPS_SAVER = true;
	}
	}
	
	Animator anim = GetComponent<Animator> (); //Получаем аниматор
	PlayerControl pl = GetComponent<PlayerControl> (); //Получаем контроллер
	charflood flood = CONC.GetComponent<charflood> ();
	
	
	
	// The second joystick is used only in two-player mode, and only for the second player.
	if (flood.TWOplayers) {
	if (pl.second_player) {
	joytar = jo2;
	} else {
	joytar = jo1;
	}
	} else {
	joytar = jo1;
	}
	
	// Only state 0 uses this, to set four_ban while dragging.
	Joy joy = joytar.GetComponent<Joy>();
	
	//Скорость анимации
	
	if (pl.SKAZHI_SPIDU_STOP == 1) {
	// Applied only while SKAZHI_SPIDU_STOP is 1. Example: agi 50, attakspeed 0.2 and a shared
	// bonus of 0.1 give 1 + 0.5 + 0.2 + 0.1 = 1.8.
	anim.speed = 1f + (pl.agi/100f) + (pl.attakspeed) +
	flood.allwizard_att_speed;
	}
	
	//Зона полёта.
	
	if (bananabag) {
	// Exactly one zone is shown for napr 1 to 4; any other value leaves the zones as they were.
	switch (pl.napr)
	{
	case 1:
	zhvozU.SetActive(true);
	zhvozL.SetActive(false);
	zhvozR.SetActive(false);
	zhvozD.SetActive(false);
	break;
	
	case 2:
	zhvozU.SetActive(false);
	zhvozL.SetActive(false);
	zhvozR.SetActive(true);
	zhvozD.SetActive(false);
	break;
	
	case 3:
	zhvozU.SetActive(false);
	zhvozL.SetActive(false);
	zhvozR.SetActive(false);
	zhvozD.SetActive(true);
	break;
	
	case 4:
	zhvozU.SetActive(false);
	zhvozL.SetActive(true);
	zhvozR.SetActive(false);
	zhvozD.SetActive(false);
	break;
	}
	}
	
	// A controlled medic in a skill state (1 to 3) that can walk drops straight back to idle,
	// facing its current direction.
	if (pl.incontrol && EventID < 4 && EventID != 0 && pl.jastwalk == true) {
	EventID = 0;
	
	switch (pl.napr)
	{
	case 1:
	anim.SetBool("1Up", true);
	break;
	case 2:
	anim.SetBool("1Right", true);
	break;
	case 3:
	anim.SetBool("1Down", true);
	break;
	case 4:
	anim.SetBool("1Left", true);
	break;
	}
	}
	
	// Any idle direction bool that is still set forces state 0 for this frame; state 0 clears
	// these bools only while jastwalk is true.
	if (anim.GetBool("1Up") || anim.GetBool("1Down") || anim.GetBool("1Left") || anim.GetBool("1Right")) {
	EventID = 0;
	}
	
	// Death is checked after that, before the switch, so that EventID 4 overrides whatever state
	// was running. Nothing in this class sets dead back to false.
	if (pl.hp <= 0) {
	EventID = 4;
	pl.dead = true;
	}
	//Скорость передвижения
	if (pl.USEsk1 || pl.USEsk3) {
	// Walk speed drops from 3 to 1 while skill 1 or skill 3 is in use.
	pl.playerSpeed = 1f;
	} else {
	pl.playerSpeed = 3f;
	}
	
	gameobjscript gos = GetComponent<gameobjscript>();
	EnemyAI ai = GetComponent<EnemyAI> ();
	
	if (EventID != 1 && stackdeb == true) {
	anim.SetBool("dRight", false);
	anim.SetBool("dLeft", false);
	anim.SetBool("dUp", false);
	anim.SetBool("dDown", false);
	}
	
	switch (EventID)
	{
	//**********
	//Мы в порядке
	//**********
	case 0:
	// Idle sets the reset flag again, so the next state's one-time reset runs.
	SUPER_FPS_SAVER = true;
	if (pl.jastwalk) {
	anim.SetBool("1Right", false);
	anim.SetBool("1Left", false);
	anim.SetBool("1Up", false);
	anim.SetBool("1Down", false);
	}
	
	if (tashim_maslynoo == true) {

	PlayerControl s =zhmur_for_trn.GetComponent<PlayerControl> ();//Запускаем скрипт
	// four_ban is set only while a controlled medic is dragging.
	if (pl.incontrol) {
	joy.four_ban = true;
	} else {
	joy.four_ban = false;
	}
	// The body goes to the zone opposite the medic's facing, so it trails behind, and it takes the
	// medic's facing. Example: facing down (3) puts it 0.06 above the up zone.
	switch (pl.napr)
	{
	case 1:
	s.napr = 1;
	zhmur_for_trn.position = new Vector3(zhvozD.transform.position.x, zhvozD.transform.position.y - 0.08f, 0f);
	break;
	case 2:
	s.napr = 2;
	zhmur_for_trn.position = new Vector3(zhvozL.transform.position.x - 0.028f, zhvozL.transform.position.y + 0.12f, 0f);
	break;
	case 3:
	s.napr = 3;
	zhmur_for_trn.position = new Vector3(zhvozU.transform.position.x, zhvozU.transform.position.y + 0.06f, 0f);
	break;
	case 4:
	s.napr = 4;
	zhmur_for_trn.position = new Vector3(zhvozR.transform.position.x + 0.028f, zhvozR.transform.position.y + 0.12f, 0f);
	break;
}

// The body is then shifted by the medic's own per-frame movement, in the body's local space.
zhmur_for_trn.Translate(new Vector3(pl.transH, pl.transV, 0)); //Перетаскивание по ходу движения медика и передвижения вбок

	// Set on every dragging frame; the release path below clears it.
	s.intrupovoz = true;

// Once the body is in bed, dragging stops; on the next frame the else path hides the zones and
// releases the body.
if (s.inbed == true) {
tashim_maslynoo = false;
}
	}else{ 
	joy.four_ban = false;

	zhvozR.SetActive(false);
	zhvozL.SetActive(false);
	zhvozD.SetActive(false);
	zhvozU.SetActive(false); //Выключить зону перетаскивания

	// The release runs only once, because zhmur_for_trn is cleared afterwards.
	if (zhmur_for_trn != null) {
	PlayerControl s =zhmur_for_trn.GetComponent<PlayerControl> ();//Запускаем скрипт
	s.intrupovoz = false;
	zhmur_for_trn = null;
	}
	}

	// The AI below runs only for a medic that the player is not controlling.
	if (pl.incontrol == false) {
	if (piecemod) {
	// Integer Random.Range excludes the upper bound. Normally 5 of 52 values (-40 to -36) fall
	// under -35 and 10 (2 to 11) exceed 1. In piecemod 215 of 250 fall under -35, none exceed 1,
	// and 199 exceed -200.
	randomN = Random.Range(-250, 0);
	} else {
	randomN = Random.Range(-40, 12);
	}
	if (pl.jastwalk) {
	pl.STOP = 0;
	}
	STAP_HIM = false;
	
	if (frendTarget != null) {
	Etarget = frendTarget; //Выбор другаса
	} else {
	// Etarget is dereferenced below without a null check, so ai.target must be set whenever there
	// is no friend target.
	Etarget = ai.target; //Выбор цели
	}
	
	anim.SetBool("fDown", false);
	anim.SetBool("fUp", false);
	anim.SetBool("fLeft", false);
	anim.SetBool("fRight", false);
	
	// The heal decision needs more than 25 mp. With no ally yet, it only asks for one through
	// needFrend.
	if (randomN < -35) {
	if (pl.mp > 25) {
	if (frendTarget != null) {
	if (pl.jastwalk) {
	PlayerControl cel = frendTarget.GetComponent<PlayerControl> (); //Ищем игрока, в которого будем лупить
	EnemyAI cel2 = GetComponent<EnemyAI>();
	
	int hpRoundedUp = 0;
	
	if (cel.hp < cel.hpMAX) {
	// hpRoundedUp becomes the ally's hp rounded up to a multiple of 10. For example, hp 37 gives 40,
	// so randomA falls in 0..39. A roll under 50 means healing, so allies with hp of 50 or less
	// are always chosen.
	for (; hpRoundedUp < cel.hp; hpRoundedUp += 10) {
	
	}
	}
	
	//Если он здоров, то нулевой шанс
	if (cel.hp >= cel.hpMAX) {
	// 51 fails the under-50 test, so an ally at full health is never chosen and gets dropped.
	randomA = 51;
	} else {
	randomA = Random.Range(0, hpRoundedUp);
	}
	
	if (randomA < 50) {
	
	// On selection, the EnemyAI target becomes the ally and heal mode starts.
	cel2.target = frendTarget;
	piecemod = true;
	hpRoundedUp = 0;
	
	} else {
	frendTarget = null;
	}
	}
	} else {
	pl.needFrend = true;
	}
	}
	}
	// Attack check over four disjoint boxes around Etarget, so at most one fires. Within 0.1
	// sideways and 0.1 to 0.36 below the target, the medic casts facing up; above it, facing down;
	// to its right, facing left; to its left, facing right. Each cast costs 10 mp and enters state
	// 2.
	if (randomN > 1 && pl.mp > 10 && Etarget.tag != "Player" ) {
	
	if (this.transform.position.x > Etarget.position.x - 0.1f) {
	if (this.transform.position.x < Etarget.position.x + 0.1f) {
	if (this.transform.position.y > Etarget.position.y - 0.36f) {
	if (this.transform.position.y < Etarget.position.y - 0.1f) {
	if (pl.jastwalk) {
	
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	anim.SetBool("sUp", true);
	pl.SKAZHI_SPIDU_STOP = 1;
	pl.mp = pl.mp - 10f;
	pl.napr = 1;
	EventID = 2;
	}
	}
	}
	}
	}
	if (this.transform.position.x > Etarget.position.x - 0.1f) {
	if (this.transform.position.x < Etarget.position.x + 0.1f) {
	if (this.transform.position.y < Etarget.position.y + 0.36f) {
	if (this.transform.position.y > Etarget.position.y + 0.1f) {
	if (pl.jastwalk) {
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	
	anim.SetBool("sDown", true);
	pl.mp = pl.mp - 10f;
	pl.napr = 3;
	pl.SKAZHI_SPIDU_STOP = 1;
	EventID = 2;
	}
	}
	}
	}
	}
	
	if (this.transform.position.x > Etarget.position.x + 0.1f) {
	if (this.transform.position.x < Etarget.position.x + 0.36f) {
	if (this.transform.position.y < Etarget.position.y + 0.1f) {
	if (this.transform.position.y > Etarget.position.y - 0.1f) {
	if (pl.jastwalk) {
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	anim.SetBool("sLeft", true);
	pl.mp = pl.mp - 10f;
	pl.napr = 4;
	pl.SKAZHI_SPIDU_STOP = 1;
	EventID = 2;
	}
	}
	}
	}
	}
	
	
	if (this.transform.position.x > Etarget.position.x - 0.36f) {
	if (this.transform.position.x < Etarget.position.x - 0.1f) {
	if (this.transform.position.y < Etarget.position.y + 0.1f) {
	if (this.transform.position.y > Etarget.position.y - 0.1f) {
	if (pl.jastwalk) {
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	anim.SetBool("sRight", true);
	pl.mp = pl.mp - 10f;
	pl.napr = 2;
	pl.SKAZHI_SPIDU_STOP = 1;
	EventID = 2;
	}
	}
	}
	}
	}
	}
	// The heal cast uses the same boxes around the ally with the d bools, costs 25 mp and enters
	// state 1. Heal mode rolls only negative values, so it never reaches the attack check.
	if (piecemod && randomN > -200 && pl.mp > 25) {
	
	if (frendTarget != null) {
	if (this.transform.position.x > frendTarget.position.x - 0.1f) {
	if (this.transform.position.x < frendTarget.position.x + 0.1f) {
	if (this.transform.position.y > frendTarget.position.y - 0.36f) {
	if (this.transform.position.y < frendTarget.position.y - 0.1f) {
	if (pl.jastwalk) {
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	anim.SetBool("dUp", true);
	pl.SKAZHI_SPIDU_STOP = 1;
	
	pl.mp = pl.mp - 25f;
	pl.napr = 1;
	EventID = 1;
	}
	}
	}
	}
	}
	}
	
	if (frendTarget != null) {
	if (this.transform.position.x > frendTarget.position.x - 0.1f) {
	if (this.transform.position.x < frendTarget.position.x + 0.1f) {
	if (this.transform.position.y < frendTarget.position.y + 0.36f) {
	if (this.transform.position.y > frendTarget.position.y + 0.1f ){
	if (pl.jastwalk) {
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	anim.SetBool("dDown", true);
	pl.mp = pl.mp - 25f;
	pl.napr = 3;
	pl.SKAZHI_SPIDU_STOP = 1;
	EventID = 1;
	}
	}
	}
	}
	}
	}
	
	if (frendTarget != null) {
	if (this.transform.position.x > frendTarget.position.x + 0.1f) {
	if (this.transform.position.x < frendTarget.position.x + 0.36f) {
	if (this.transform.position.y < frendTarget.position.y + 0.1f) {
	if (this.transform.position.y > frendTarget.position.y - 0.1f) {
	if (pl.jastwalk) {
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	anim.SetBool("dLeft", true);
	pl.mp = pl.mp - 25f;
	pl.napr = 4;
	pl.SKAZHI_SPIDU_STOP = 1;
	EventID = 1;
	}
	}
	}
	}
	}
	}
	
	if (frendTarget != null) {
	if (this.transform.position.x > frendTarget.position.x - 0.36f) {
	if (this.transform.position.x < frendTarget.position.x - 0.1f ){
	if (this.transform.position.y < frendTarget.position.y + 0.1f) {
	if (this.transform.position.y > frendTarget.position.y - 0.1f) {
	if (pl.jastwalk) {
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	anim.SetBool("dRight", true);
	pl.mp = pl.mp - 25f;
	pl.napr = 2;
	pl.SKAZHI_SPIDU_STOP = 1;
	EventID = 1;
	}
	}
	}
	}
	}
	}
	}
	}
	break;
	//*******************
	//Первый скилл
	case 1:

		// Damage and knock-down switch the state only from the next frame, and the rest of this
		// branch still runs. If both are set, keepdown wins because it is assigned last.
		if (pl.haveadamage == true) {
		EventID = 5;
		}

		if (pl.keepdown == true) {
		EventID = 6;
		}

		if (SUPER_FPS_SAVER) {
		SUPER_FPS_SAVER = false;
		anim.SetBool("Down", false);
		anim.SetBool("Up", false);
		anim.SetBool("Left", false);
		anim.SetBool("Right", false);
		}
	
	
	pl.STOP = 1;
	
	pl.SKAZHI_SPIDU_STOP = 1;
	
	// While USEsk2 is false, the heal pose for the current facing is held; once USEsk2 is true,
	// all four heal bools end up cleared.
	if (pl.USEsk2 == false) {

	loaded = false;

	switch (pl.napr)
	{
	case 1:
	anim.SetBool("dUp", true);
	SUPER_FPS_SAVER = true;
	break;
	case 2:
	anim.SetBool("dRight", true);
	SUPER_FPS_SAVER = true;
	break;
	case 3:
	anim.SetBool("dDown", true);
	SUPER_FPS_SAVER = true;
	break;
	case 4:
	anim.SetBool("dLeft", true);
	SUPER_FPS_SAVER = true;
	break;
	}
	} else {
	if (anim.GetBool("dDown") || anim.GetBool("dUp") || anim.GetBool("dLeft") || anim.GetBool("dRight")) {
	anim.SetBool("dDown", false);
	}
	anim.SetBool("dUp", false);
	anim.SetBool("dLeft", false);
	anim.SetBool("dRight", false);
	}
	// special arms a shot and special2 fires it, so both can happen in the same frame; loaded is
	// cleared after firing, which gives one projectile per arming.
	if (pl.special) {
	loaded = true;
	}
	if (pl.special2 && loaded == true) {
	GameObject bullet;
	
	// The shot spawns off-screen and is then moved onto netarget.
	bullet = Instantiate (Attakuyashaya_zona, new Vector3(-100,-100,0), Quaternion.identity) as GameObject;
	
	bullet.transform.position = new Vector3(netarget.position.x, netarget.position.y, 0);
	
	EBANY_UNTY = bullet;
	// Angle per facing: up 90, right 0, down -90, left 180; any other napr keeps the previous
	// angle.
	switch (pl.napr)
	{
	case 1:
	angle = 90;
	break;
	
	case 2:
	angle = 0;
	break;
	
	case 3:
	angle = -90;
	break;
	
	case 4:
	angle = 180;
	break;
	}
	EBANY_UNTY.transform.rotation = Quaternion.Euler(0f,0f,angle);

	// Translate uses the rotated local x axis, so the shot starts 0.2 ahead in the facing
	// direction.
	EBANY_UNTY.transform.Translate(new Vector3(0.2f,0,0));
	
	loaded = false;
	
	arrowFLY bf = EBANY_UNTY.GetComponent<arrowFLY>();
	
	heal_scr hls = bf.attarr.GetComponent<heal_scr> ();
	
	// The heal component records this medic as its user.
	hls.user = this.transform;
	
	bf.speed_fly = speed_fly;
	
	bf.dalnostpolyota = dalnostpolyota;
	
	bf.angle = angle;
	}
	//Конец
	if (pl.STAP_ME == true) {
	anim.SetBool("dDown", false);
	anim.SetBool("dUp", false);
	anim.SetBool("dLeft", false);
	anim.SetBool("dRight", false);
	
	pl.SKAZHI_SPIDU_STOP = 0;
	pl.STOP = 0;
	
	// Decides again whether to keep healing. Example with hpMAX 100 (threshold 66.7): ally hp 95
	// rounds up to 100, so rolls 67 to 99 drop the ally, 33 chances in 100. Ally hp 60 gives rolls
	// 0 to 59, which never exceed the threshold, so only mp under 25 ends heal mode.
	PlayerControl cel = frendTarget.GetComponent<PlayerControl> (); //Ищем игрока, в которого будем лупить
	EnemyAI cel2 = GetComponent<EnemyAI>();
	
	int hpRoundedUp = 0;
	
	for (; hpRoundedUp < cel.hp; hpRoundedUp += 10) {
	
	}
	
	randomA = Random.Range(0, hpRoundedUp);
	
	if (randomA > cel.hpMAX / 1.5f || pl.mp < 25) {
	// Dropping the ally points EnemyAI at cel2.nothing, leaves heal mode, asks for a new enemy,
	// and zeroes movement and stick input.
	frendTarget = cel2.nothing;
	cel2.target = frendTarget;
	frendTarget = null;
	piecemod = false;
	pl.needEnemy = true;
	pl.transH = 0;
	pl.transV = 0;
	
	pl.jostikX = 0;
	pl.jostikY = 0;
	}
	
	hpRoundedUp = 0;
	
	switch (pl.napr)
	{
	case 1:
	anim.SetBool("1Up", true);
	break;
	case 2:
	anim.SetBool("1Right", true);
	break;
	case 3:
	anim.SetBool("1Down", true);
	break;
	case 4:
	anim.SetBool("1Left", true);
	break;
	
	
	}
	
	EventID = 0;
	}
	break;
	
	
	
	
	//**********
	//Второй скилл
	//**********
	case 2:
		
		// As in state 1, these checks switch the state only from the next frame.
		if (pl.haveadamage == true) {
		EventID = 5;
		}

		if (pl.keepdown == true) {
		EventID = 6;
		}
	
	// For a controlled medic, state 2 is left only through the damage and knock-down checks above
	// or the forced idle at the top of Update.
	if (pl.incontrol == false) {
	// Here USEsk1 gates the attack pose. While it is false, loaded is cleared; while it is true,
	// the s bools are cleared.
	if (pl.USEsk1 == false) {
	loaded = false;
	} else {
	anim.SetBool("sDown", false);
	anim.SetBool("sUp", false);
	anim.SetBool("sLeft", false);
	anim.SetBool("sRight", false);
	}
	if (pl.special) {
	loaded = true;
	}
	if (pl.special2 && loaded == true) {
	GameObject bullet;
	
	
	// Spawned like the heal shot but without the 0.2 forward step; its melee component takes this
	// medic as user.
	bullet = Instantiate (Attakuyashaya_zona, new Vector3(-100,-100,0), Quaternion.identity) as GameObject;
	
	bullet.transform.position = new Vector3(netarget.position.x, netarget.position.y, 0);
	EBANY_UNTY = bullet;
	switch (pl.napr)
	{
	case 1:
	angle = 90;
	break;
	
	case 2:
	angle = 0;
	break;
	
	case 3:
	angle = -90;
	break;
	
	case 4:
	angle = 180;
	break;
	}
	EBANY_UNTY.transform.rotation = Quaternion.Euler(0f,0f,angle);
	
	loaded = false;
	
	arrowFLY bf = EBANY_UNTY.GetComponent<arrowFLY>();
	
	melescriptP mel = bf.attarr.GetComponent<melescriptP> ();
	
	mel.user = this.transform;
	
	bf.speed_fly = speed_fly;
	
	bf.dalnostpolyota = dalnostpolyota;
	
	bf.angle = angle;
	}
	//Конец
	if (pl.STAP_ME == true) {
	anim.SetBool("sDown", false);
	anim.SetBool("sUp", false);
	anim.SetBool("sLeft", false);
	anim.SetBool("sRight", false);
	
	pl.SKAZHI_SPIDU_STOP = 0;
	pl.STOP = 0;
	
	switch (pl.napr)
	{
	case 1:
	anim.SetBool("1Up", true);
	break;
	case 2:
	anim.SetBool("1Right", true);
	break;
	case 3:
	anim.SetBool("1Down", true);
	break;
	case 4:
	anim.SetBool("1Left", true);
	break;
	}
	
	EventID = 0;
	}
	}
	break;
	//**********
	//Третий скилл
	//**********
	//Медик
	case 3:

		if (pl.haveadamage == true) {
		EventID = 5;
		}

		if (pl.keepdown == true) {
		EventID = 6;
		}

	// While skill 3 is in use, the medic stays frozen in place.
	if (pl.USEsk3) {
	anim.SetBool("rRight", false);
	anim.SetBool("rLeft", false);
	anim.SetBool("rUp", false);
	anim.SetBool("rDown", false);
	pl.SKAZHI_SPIDU_STOP = 1;
	pl.STOP = 1;
	}
	// On finishing, the facing is reversed (1 swaps with 3, 2 with 4) and dragging starts, so
	// state 0 places the body on the side the medic turned away from.
	if (pl.USEsk3 == false && pl.STAP_ME) {
	pl.SKAZHI_SPIDU_STOP = 0;
	pl.STOP = 0;
	switch (pl.napr)
	{
	case 1:
	pl.napr = 3;
	break;
	case 2:
	pl.napr = 4;
	break;
	case 3:
	pl.napr = 1;
	break;
	case 4:
	pl.napr = 2;
	break;
	}
	tashim_maslynoo = true;
	switch (pl.napr)
	{
	case 1:
	anim.SetBool("1Up", true);
	break;
	case 2:
	anim.SetBool("1Right", true);
	break;
	case 3:
	anim.SetBool("1Down", true);
	break;
	case 4:
	anim.SetBool("1Left", true);
	break;
	}
	
	EventID = 0;
	}
	
	// chr copies the gameobjscript target on every frame spent in this state.
	chr = gos.target;
	
	
	break;
	//************
	//Травма
	//************
	case 5:
	// Hit reaction: the medic is frozen, then moved each frame by pl.ANIMOV_X and pl.ANIMOV_Y.
	pl.STOP = 1;
	pl.SKAZHI_SPIDU_STOP = 1;
	if (SUPER_FPS_SAVER) {
	SUPER_FPS_SAVER = false;
	anim.SetBool("hRight", false);
	anim.SetBool("hLeft", false);
	anim.SetBool("hUp", false);
	anim.SetBool("hDown", false);
	
	
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	
	
	anim.SetBool("sRight", false);
	anim.SetBool("sLeft", false);
	anim.SetBool("sUp", false);
	anim.SetBool("sDown", false);
	
	
	anim.SetBool("dRight", false);
	anim.SetBool("dLeft", false);
	anim.SetBool("dUp", false);
	anim.SetBool("dDown", false);
	anim.SetBool("skill3", false);
	}
	
	transform.Translate(new Vector3(pl.ANIMOV_X, pl.ANIMOV_Y, 0));
	
	
	// The hit pose for the current facing is set only once haveadamage has become false.
	if (pl.haveadamage == false) {
	switch (pl.napr)
	{
	case 1:
	anim.SetBool("hUp", true);
	SUPER_FPS_SAVER = true;
	break;
	case 2:
	anim.SetBool("hRight", true);
	SUPER_FPS_SAVER = true;
	break;
	case 3:
	anim.SetBool("hDown", true);
	SUPER_FPS_SAVER = true;
	break;
	case 4:
	anim.SetBool("hLeft", true);
	SUPER_FPS_SAVER = true;
	break;
	}
	}
	
	if (pl.STAP_ME) {
	anim.SetBool("hDown", false);
	anim.SetBool("hUp", false);
	anim.SetBool("hLeft", false);
	anim.SetBool("hRight", false);
	pl.SKAZHI_SPIDU_STOP = 0;
	pl.STOP = 0;
	switch (pl.napr)
	{
	case 1:
	anim.SetBool("1Up", true);
	break;
	case 2:
	anim.SetBool("1Right", true);
	break;
	case 3:
	anim.SetBool("1Down", true);
	break;
	case 4:
	anim.SetBool("1Left", true);
	break;
	}
	
	EventID = 0;
	}
	break;
	case 6:
	pl.STOP = 1;
	pl.SKAZHI_SPIDU_STOP = 1;
	if (SUPER_FPS_SAVER) {
	SUPER_FPS_SAVER = false;
	anim.SetBool("fRight", false);
	anim.SetBool("fLeft", false);
	anim.SetBool("fUp", false);
	anim.SetBool("fDown", false);
	
	anim.SetBool("hRight", false);
	anim.SetBool("hLeft", false);
	anim.SetBool("hUp", false);
	anim.SetBool("hDown", false);
	
	
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	
	
	anim.SetBool("sRight", false);
	anim.SetBool("sLeft", false);
	anim.SetBool("sUp", false);
	anim.SetBool("sDown", false);
	
	
	anim.SetBool("dRight", false);
	anim.SetBool("dLeft", false);
	anim.SetBool("dUp", false);
	anim.SetBool("dDown", false);
	}
	
	// The push runs against the facing: facing up moves down, facing right moves left, and so on.
	// The first frame sets the f pose and moves once. Then 15 more moves follow as posT counts up
	// to 15, and STAP_HIM is raised.
	if (pl.napr == 1) {
	if (animirooyoos == false) {
	transform.Translate(new Vector3(0, -overPOW/100, 0));
	anim.SetBool("fUp", true);
	SUPER_FPS_SAVER = true;
	animirooyoos = true;
	} else {
	if (posT < 15) {
	posT += 1;
	transform.Translate(new Vector3(0, -overPOW/100, 0));
	} else {
	STAP_HIM = true;
	}
	}
	// Ending needs both flags; it resets the push counter and the animirooyoos latch for the next
	// push.
	if (pl.STAP_ME == true && STAP_HIM == true) {
	STAP_HIM = false;
	anim.SetBool("1Up", true);
	anim.SetBool("fDown", false);
	anim.SetBool("fUp", false);
	anim.SetBool("fLeft", false);
	anim.SetBool("fRight", false);
	pl.SKAZHI_SPIDU_STOP = 0;
	pl.STOP = 0;
	transform.Translate(new Vector3(0, 0, 0));
	posT = 0;
	animirooyoos = false;
	
	EventID = 0;
	}
	}
	
	if (pl.napr == 3) {
	if (animirooyoos == false) {
	transform.Translate(new Vector3(0, overPOW/100, 0));
	anim.SetBool("fDown", true);
	SUPER_FPS_SAVER = true;
	animirooyoos = true;
	} else {
	if (posT < 15) {
	posT += 1;
	transform.Translate(new Vector3(0, overPOW/100, 0));
	} else {
	STAP_HIM = true;
	}
	}
	if (pl.STAP_ME == true && STAP_HIM == true) {
	STAP_HIM = false;
	anim.SetBool("1Down", true);
	anim.SetBool("fDown", false);
	anim.SetBool("fUp", false);
	anim.SetBool("fLeft", false);
	anim.SetBool("fRight", false);
	pl.SKAZHI_SPIDU_STOP = 0;
	pl.STOP = 0;
	transform.Translate(new Vector3(0, 0, 0));
	posT = 0;
	animirooyoos = false;
	
	EventID = 0;
	}
	}
	
	if (pl.napr == 2) {
	if (animirooyoos == false) {
	transform.Translate(new Vector3(-overPOW/100, 0, 0));
	anim.SetBool("fLeft", true);
	SUPER_FPS_SAVER = true;
	animirooyoos = true;
	} else {
	if (posT < 15) {
	posT += 1;
	transform.Translate(new Vector3(-overPOW/100, 0, 0));
	} else {
	STAP_HIM = true;
	}
	}
	if (pl.STAP_ME == true && STAP_HIM == true) {
	STAP_HIM = false;
	anim.SetBool("fDown", false);
	anim.SetBool("fUp", false);
	anim.SetBool("fLeft", false);
	anim.SetBool("fRight", false);
	pl.SKAZHI_SPIDU_STOP = 0;
	pl.STOP = 0;
	transform.Translate(new Vector3(0, 0, 0));
	posT = 0;
	animirooyoos = false;
	anim.SetBool("1Right", true);
	EventID = 0;
	}
	}
	
	if (pl.napr == 4) {
	if (animirooyoos == false) {
	transform.Translate(new Vector3(overPOW/100, 0, 0));
	anim.SetBool("fRight", true);
	SUPER_FPS_SAVER = true;
	animirooyoos = true;
	} else {
	if (posT < 15) {
	posT += 1;
	transform.Translate(new Vector3(overPOW/100, 0, 0));
	} else {
	STAP_HIM = true;
	}
	}
	if (pl.STAP_ME == true && STAP_HIM == true) {
	STAP_HIM = false;
	anim.SetBool("fDown", false);
	anim.SetBool("fUp", false);
	anim.SetBool("fLeft", false);
	anim.SetBool("fRight", false);
	pl.STOP = 0;
	posT = 0;
	animirooyoos = false;
	transform.Translate(new Vector3(0, 0, 0));
	anim.SetBool("1Left", true);
	pl.SKAZHI_SPIDU_STOP = 0;
	EventID = 0;
	}
	}
	break;
	//********
	//Смерть
	//********
	case 4:
	// Death pose: the 4 bools while fallen and dead, all 4 bools cleared while fallen but not
	// dead, and the f pose while standing, dead and not held down.
	pl.STOP = 1;
	pl.SKAZHI_SPIDU_STOP = 1;
	if (SUPER_FPS_SAVER) {
	SUPER_FPS_SAVER = false;
	anim.SetBool("fRight", false);
	anim.SetBool("fLeft", false);
	anim.SetBool("fUp", false);
	anim.SetBool("fDown", false);
	
	anim.SetBool("hRight", false);
	anim.SetBool("hLeft", false);
	anim.SetBool("hUp", false);
	anim.SetBool("hDown", false);
	
	
	anim.SetBool("Right", false);
	anim.SetBool("Left", false);
	anim.SetBool("Up", false);
	anim.SetBool("Down", false);
	
	
	anim.SetBool("sRight", false);
	anim.SetBool("sLeft", false);
	anim.SetBool("sUp", false);
	anim.SetBool("sDown", false);
	
	
	anim.SetBool("dRight", false);
	anim.SetBool("dLeft", false);
	anim.SetBool("dUp", false);
	anim.SetBool("dDown", false);
	
	
	anim.SetBool("1Right", false);
	anim.SetBool("1Left", false);
	anim.SetBool("1Up", false);
	anim.SetBool("1Down", false);
	}
	
	if (pl.fallen) {
	if (pl.dead) {
	switch (pl.napr)
	{
	case 1:
	anim.SetBool("4Up", true);
	anim.SetBool("4Left", false);
	anim.SetBool("4Right", false);
	anim.SetBool("4Down", false);
	break;
	case 2:
	anim.SetBool("4Up", false);
	anim.SetBool("4Left", false);
	anim.SetBool("4Right", true);
	anim.SetBool("4Down", false);
	break;
	case 3:
	anim.SetBool("4Up", false);
	anim.SetBool("4Left", false);
	anim.SetBool("4Right", false);
	anim.SetBool("4Down", true);
	break;
	case 4:
	anim.SetBool("4Up", false);
	anim.SetBool("4Left", true);
	anim.SetBool("4Right", false);
	anim.SetBool("4Down", false);
	break;
	}
	} else {
	anim.SetBool("4Right", false);
	anim.SetBool("4Left", false);
	anim.SetBool("4Up", false);
	anim.SetBool("4Down", false);
	}
	} else {
	if (!pl.keepdown) { 
	if (pl.dead) {
		switch (pl.napr)
		{
		case 1:
		anim.SetBool("fUp", true);
		SUPER_FPS_SAVER = true;
		break;
		case 2:
		anim.SetBool("fRight", true);
		SUPER_FPS_SAVER = true;
		break;
		case 3:
		anim.SetBool("fDown", true);
		SUPER_FPS_SAVER = true;
		break;
		case 4:
		anim.SetBool("fLeft", true);
		SUPER_FPS_SAVER = true;
		break;
		}
	}
	}
	}
	
	// STAP_ME revives the character into idle. pl.dead is not cleared here, so if hp is still 0 or
	// below, the hp check before the next frame's switch puts it straight back into state 4.
	if (pl.STAP_ME == true) {
	switch (pl.napr)
	{
	case 1:
	anim.SetBool("1Up", true);
	break;
	case 2:
	anim.SetBool("1Right", true);
	break;
	case 3:
	anim.SetBool("1Down", true);
	break;
	case 4:
	anim.SetBool("1Left", true);
	break;
	}
	
	anim.SetBool("4Down", false);
	anim.SetBool("4Up", false);
	anim.SetBool("4Left", false);
	anim.SetBool("4Right", false);
	pl.SKAZHI_SPIDU_STOP = 0;
	pl.STOP = 0;
	EventID = 0;
	}
	
	
	break;
	
	}
	}
}
