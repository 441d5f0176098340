/*
 * While the player picked by Joy is an archer, keeps this object near the lower right of the
 * screen and scales it to the screen size.
 */
using UnityEngine;
using UnityEngine.UI;
public class button_1 : MonoBehaviour {
	public Transform target;
	public Transform netarget;
	public Transform joytarget;
	public int isjoy;
	public string gg;
	void Start()
	{
		
	}
	
	void Update ()
	{
		Joy joyscr = target.GetComponent<Joy>();//выбираем ближайшего игрока
		archjoy archjoyscr = joytarget.GetComponent<archjoy>();
		netarget = joyscr.target;
		// Repositioning runs when archjoy.UPD is 0 or isjoy is 0.
		if (archjoyscr.UPD == 0 || isjoy == 0) {
			PlayerControl playerctrl = netarget.GetComponent<PlayerControl> ();
			gg = playerctrl.class_name;
			//позиция изменяемая в зависимости от размера экрана
			if (gg == "archer") {
				// Integer division: 1920x1080 gives a scale of (4,4,1), and any width under 480
				// gives an x scale of 0.
				transform.localScale = new Vector3 (Screen.width / 480, Screen.height / 270, 1);//масштабируем до нужного размера
				// On 1920x1080 the position is (1728,180,0).
				transform.position = new Vector3 (Screen.width - ((Screen.width / 10)), (Screen.height / 6), 0);
			}
		}
	}
	void OnEnable ()
	{
		
	}
}
