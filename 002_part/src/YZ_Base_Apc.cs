/*
 * Tracks the health of the player-side base during Game.Scene_Num 9, mirrors it to UI_fire_War
 * each frame and raises Over_on when it reaches zero. Hp and Dead are static, so YZ_Legion_Npc can
 * refill Hp between battles. Hits come from "Npc_Hit" triggers and are scaled by a level-based
 * defense factor. After death the base keeps spawning effects at random points.
 */
using UnityEngine;

public class YZ_Base_Apc : MonoBehaviour
{



		public static int Hp = 0;
		private int Hp_Max;
		
		private int Behit_Hitrate_temp;
		private int Behit_Crit_temp;
		private int BeHit_Num;
		
		private bool BeHiting;
		private float BeHittimer;
		private float Lv_Def;

		public Animator Apc_an;

		public static bool Dead;

		public GameObject[] BeHitdian;
		public GameObject Effect_obj;

		private float Dead_timer;




		void Start ()
		{
				Dead = false;
				// Oversized until the first scene-9 clamp against Legion.Base_HpMax sets it to
				// full.
				Hp = 999999999;
				Hp_Max = 0;
		}
		
		void LateUpdate ()
		{
			
		
			if (Game.Scene_Num == 9) {
					Hp_Max = Legion.Base_HpMax;
					UI_fire_War.Base_Apc_hp = Hp;
					UI_fire_War.Base_Apc_hpMax = Hp_Max;
				
					// A damage multiplier of the form 1 - x / (x + Game.Lv_Def_Rate), where x = 2
					// * Base_Lv * Base_SLv. It multiplies every incoming hit below.
					Lv_Def = 1 - 2 * Legion.Base_Lv * Legion.Base_SLv / (2 * Legion.Base_Lv * Legion.Base_SLv + Game.Lv_Def_Rate);
			
					if (Hp_Max != 0) {
							Hp = Mathf.Clamp (Hp, 0, Hp_Max);
					}
			
			
			
					if (Hp <= 0 && Dead == false) {
							Dead = true;
							UI_fire_War.Over_on = true;
						
					
							
					}
			
			

			
					if (Dead == true) {
							// After the first 0.5 s the timer restarts at a random 0..0.449 s, so
							// effects then appear every 0.051 to 0.5 s.
							if ((Dead_timer += Time.deltaTime) >= 0.5f) {
									Dead_timer = Random.Range (0, 450) / 1000.0f;
									Say_Behit ();
							}			
					}
			
			
			
			
					if (Hp > 0 && Dead == false) {

							if (BeHiting == true) {
									if ((BeHittimer += Time.deltaTime) >= 0.5f) {
											BeHiting = false;
											BeHittimer = 0.0f;
									}
							}
						
						
						
					}
			}


		}

		void Say_Behit ()
		{
		// The index runs from 0 to 5, so BeHitdian needs at least six entries.
		int rand=Random.Range (0, 6);
		Instantiate (Effect_obj,   BeHitdian[rand].transform.position, Quaternion.identity);
		}
		
		void OnTriggerStay2D (Collider2D other)
		{
				if (other.tag == "Npc") {
					
					
				}
				
				
		}
		
		void OnTriggerExit2D (Collider2D other)
		{
				if (other.tag == "Npc") {


				}
				
		}
		
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.tag == "Npc") {

				}
				if (other.tag == "Npc_Hit") {

						// BeHiting gates only the animation. Damage is applied on every hit, even
						// during the 0.5 s stagger.
						if (BeHiting == false) {
								BeHiting = true;


								Apc_an.Play ("BeHit");

							
						}


						
								
						// 51 of 100 rolls crit for double damage. For example, attack 40 with
						// Lv_Def 0.5 gives 40 damage on a crit and 20 otherwise, never below 1.
						int Crit_rand = Random.Range (0, 100);
						if (Crit_rand <= 50) {

								BeHit_Num = Mathf.Clamp ((int)(Game.YZ_Npc_Atk * 2.0f * Lv_Def), 1, 999999999);
								Hp = Mathf.Clamp (Hp - BeHit_Num, 0, Hp_Max);
			
								Game_DamageValue.DamageValue_on (1, BeHit_Num.ToString (), transform.position);
			
						}
						
						if (Crit_rand > 50) {
								BeHit_Num = Mathf.Clamp ((int)(Game.YZ_Npc_Atk * Lv_Def), 1, 999999999);
								Hp = Mathf.Clamp (Hp - BeHit_Num, 0, Hp_Max);
			
								Game_DamageValue.DamageValue_on (0, BeHit_Num.ToString (), transform.position);
						}

				}				
				
		}



}
