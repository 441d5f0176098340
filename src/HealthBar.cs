/*
 * Every frame, takes the object that target's Joy component has selected and eases the health and
 * stamina bar widths toward that object's hp and mp fractions, scaled by hm.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {

	public Transform target, netarget;
	public Transform healthBar;
	public Transform StaminaBar;
	private bool rise = true;
	public float hm = 0.2f;
	public float defaultHealth;
	public float health, h, s;
	public string gg;
	public PlayerControl g;

	void Start () {
		
	}
	
	public void Damage (float value)
	{
	}
	
	void Update ()
	{

		Joy player = target.GetComponent<Joy>();
		netarget = player.target;

		g = netarget.GetComponent<PlayerControl>();
			// h moves 0.001 per frame toward hp/hpMAX*hm. For example, hp 50 of 100 with hm 0.2
			// gives a goal of 0.1, which takes about 100 frames to reach from 0.2.
			if(h > g.hp / g.hpMAX * hm){
				h = h - 0.001f;
			} else if (h < g.hp / g.hpMAX * hm){
				h = h + 0.001f;
			}
		healthBar.transform.localScale = new Vector2 (h, 1);
	

			if(s > g.mp / g.mpMAX * hm){
				s = s - 0.001f;
			} else if (s < g.mp / g.mpMAX * hm){
				s = s + 0.001f;
			}
		StaminaBar.transform.localScale = new Vector2 (s, 0.5f);

	}
}
