/*
 * Mirrors the player base for the enemy side. During Game.Scene_Num 9 it takes its maximum health
 * from YZ_Legion_Npc, reports health to UI_fire_War and raises Victory_on when health reaches
 * zero. Damage arrives from "Apc_Hit" triggers and uses the global Game.YZ_Apc_Atk written by the
 * projectile. Static Hp and Dead let YZ_Legion_Npc refill health outside battle.
 */
using UnityEngine;

public class YZ_Base_Npc : MonoBehaviour
{



		public static int Hp = 0;
		private int Hp_Max;
		
		private int Behit_Hitrate_temp;
		private int Behit_Crit_temp;
		private int BeHit_Num;
		
		private bool BeHiting;
		private float BeHittimer;
		private float Lv_Def;

		public Animator Npc_an;

		public static bool Dead;

		public GameObject[] BeHitdian;
		public GameObject Effect_obj;

		private float Dead_timer;




		void Start ()
		{
				Dead = false;
				// Oversized until the first scene-9 clamp to YZ_Legion_Npc.Base_HpMax.
				Hp = 999999999;
				Hp_Max = 0;
		}
		
		void LateUpdate ()
		{
			
		
			if (Game.Scene_Num == 9) {
					Hp_Max = YZ_Legion_Npc.Base_HpMax;
					UI_fire_War.Base_Npc_hp = Hp;
					UI_fire_War.Base_Npc_hpMax = Hp_Max;
				
					Lv_Def = 1 - 50 * YZ_Legion_Npc.Lv  / (50 * YZ_Legion_Npc.Lv  + Game.Lv_Def_Rate);
			
					if (Hp_Max != 0) {
							Hp = Mathf.Clamp (Hp, 0, Hp_Max);
					}
			
			
			
					// Dead latches, so Victory_on is raised a single time.
					if (Hp <= 0 && Dead == false) {
							Dead = true;
							UI_fire_War.Victory_on = true;
						
					
							
					}
			
			

			
					if (Dead == true) {
							// The timer restarts at a random 0..0.449 s, which spaces post-death
							// effects 0.051 to 0.5 s apart.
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
		int rand=Random.Range (0, 6);
		// BeHitdian must hold at least six points because the index runs from 0 to 5.
		Instantiate (Effect_obj,   BeHitdian[rand].transform.position, Quaternion.identity);
		}
		
		void OnTriggerStay2D (Collider2D other)
		{
				if (other.tag == "Apc") {
					
					
				}
				
				
		}
		
		void OnTriggerExit2D (Collider2D other)
		{
				if (other.tag == "Apc") {


				}
				
		}
		
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.tag == "Apc") {

				}
				if (other.tag == "Apc_Hit") {

						if (BeHiting == false) {
								BeHiting = true;


								Npc_an.Play ("BeHit");

							
						}


						
								
						// 51 of 100 rolls deal double damage, so attack 40 deals 80 on a crit and
						// 40 otherwise. The clamp keeps damage at 1 or more.
						int Crit_rand = Random.Range (0, 100);
						if (Crit_rand <= 50) {

								BeHit_Num = Mathf.Clamp ((int)(Game.YZ_Apc_Atk * 2.0f), 1, 999999999);
								Hp = Mathf.Clamp (Hp - BeHit_Num, 0, Hp_Max);
			
								Game_DamageValue.DamageValue_on (1, BeHit_Num.ToString (), transform.position);
			
						}
						
						if (Crit_rand > 50) {
								BeHit_Num = Mathf.Clamp ((int)(Game.YZ_Apc_Atk ), 1, 999999999);
								Hp = Mathf.Clamp (Hp - BeHit_Num, 0, Hp_Max);
			
								Game_DamageValue.DamageValue_on (0, BeHit_Num.ToString (), transform.position);
						}

				}				
				
		}



}
