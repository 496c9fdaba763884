/*
 * Drives a skeleton warrior unit as a single object. It walks right at 0.16 units per second,
 * halts while touching an "Npc" collider and fires a projectile every 4 s while halted. It takes
 * randomized damage from "Npc_Hit" triggers after a 0.5 s spawn grace. Stats are re-read from
 * Legion every frame, and the unit's troop value is added to the UI_fire_War totals in Start and
 * removed once when it dies.
 */
using UnityEngine;

public class YZ_Apc_SkeletonWarrior : MonoBehaviour
{


		private int Hp;
		private int Hp_Max;

		private int Behit_Hitrate_temp;
		private int Behit_Crit_temp;
		private int BeHit_Num;

		private int Atk;

		private bool Dead;

		public Animator Animator;

		private float HitCd;
		private float HitCd_temp;

		public GameObject YZ_Hit_obj;
		public GameObject HitDian;
		public GameObject Say_BeHit_obj;

		private bool Hitting;
		private float Hittimer;

		private bool BeHiting;
		private float BeHittimer;

		private bool Move_on;
		private float Move_timer;

	
		private bool Protect_on;
		private float Protect_timer;






		void Start ()
		{

						Dead = false;
			
						// This start value is oversized. The first clamp against a nonzero Hp_Max
						// reduces it to full health.
						Hp = 999999999;

						Move_on = true;


		HitCd_temp = 4.0f;
		HitCd = HitCd_temp;

		UI_fire_War.Troops_Apc += Legion.SkeletonWarrior_Troops;
		UI_fire_War.Troops_Apc_jian += Legion.SkeletonWarrior_Troops;


						Protect_on = true;
						Protect_timer = 0.0f;




		UI_say.Say (Game.Color_White + Legion.SkeletonWarrior_Name + "："+Game.Color_Grey+"嘎嚓嘎嚓……");
	

		}

		void LateUpdate ()
		{

				if (Game.Scene_Num == 0) {
					Destroy (gameObject);
				}



				// Keeps the unit within x from -4.2 to 4.2, whatever Translate did this frame.
				transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -4.2f, 4.2f), 
											transform.position.y, transform.position.z);



						Hp_Max = Legion.SkeletonWarrior_HpMax;
				Atk = Legion.SkeletonWarrior_Atk;
						
						if (Hp_Max != 0) {
								Hp = Mathf.Clamp (Hp, 0, Hp_Max);
						}
					
						// Dead ensures the troop totals are reduced only once. Dropping the
						// BoxCollider2D stops further hits, and the 2 s delay leaves time for the
						// Dead animation.
						if (Hp <= 0 && Dead == false) {
		UI_fire_War.Troops_Apc -= Legion.SkeletonWarrior_Troops;
		UI_fire_War.Troops_Apc_jian -= Legion.SkeletonWarrior_Troops;
								Dead = true;
								
								Animator.Play ("Dead");
								Destroy (GetComponent<BoxCollider2D> ());
								Destroy (gameObject, 2.0f);
			                                                                                                         

						
						}
			
						if (Hp > 0 && Dead == false) {
				
								if (Hitting == false && BeHiting == false && Move_on == true) {	
										// HitCd stays at 4 s while walking, so the first attack
										// after stopping fires on the next frame.
										HitCd = HitCd_temp;
										transform.Translate (Vector3.right * Time.deltaTime * 0.16f);
										Animator.Play ("Move");

								}
				
				
								if (Hitting == false && BeHiting == false && Move_on == false) {	
										if ((Move_timer += Time.deltaTime) >= 1.0f) {
												Move_timer = 0.0f;
												Move_on = true;
										}
								}
				
				
				
				
				
				
								if (Move_on == false) {
										// Attacks only when stopped and not in the hit or stagger
										// state. Resetting HitCd to 0 then enforces a full 4 s
										// between shots.
										if ((HitCd += Time.deltaTime) >= HitCd_temp && Hitting == false && BeHiting == false) {
												Hitting = true;
												Animator.Play ("Hit");
						

						
												// The value is set on the prefab before cloning, so
												// the spawned projectile carries this unit's Atk.
												YZ_Hit_obj.GetComponent<YZ_Hit_obj> ().Atk = Atk;
										        Instantiate (YZ_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);
												HitCd = 0.0f;
												Move_on = true;

										}
								}
				
								if (Hitting == true) {
										if ((Hittimer += Time.deltaTime) >= HitCd_temp) {
												Hitting = false;
												Hittimer = 0.0f;
												Move_on = true;
										}
								}
								if (BeHiting == true) {
										if ((BeHittimer += Time.deltaTime) >= 0.5f) {
												BeHiting = false;
												BeHittimer = 0.0f;
												Move_on = true;
										}
								}
				
				
				
				
						}

				
						if (Protect_on == true) {
								if ((Protect_timer += Time.deltaTime) >= 0.5f) {
										Protect_timer = 0.0f;
										Protect_on = false;
								}
						}
				




		}
		void Say_Behit ()
		{
		Instantiate (Say_BeHit_obj,   transform.position, Quaternion.identity);
		}


		/// <summary>
		/// Contact with an enemy sets Move_on false on every physics step, which overrides the 1 s
		/// auto-resume in LateUpdate.
		/// </summary>
		void OnTriggerStay2D (Collider2D other)
		{
				if (other.tag == "Npc") {
						Move_on = false;

				}
				
				
		}
		
		void OnTriggerExit2D (Collider2D other)
		{
				if (other.tag == "Npc") {
					Move_on = true;
				}
				
		}
		
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.tag == "Npc") {
						Move_on = false;
				}
				if (other.tag == "Npc_Hit" && Protect_on == false) {
						int HitRate_rand = Random.Range (0, 100);
								// Set before the hit roll, so even a miss puts the unit into the
								// 0.5 s stagger state.
								BeHiting = true;
						if (HitRate_rand <= 90) {
					
								int Crit_rand = Random.Range (0, 100);
					
					
								// Rolls 0..50 out of 0..99 (51 of 100) deal double the enemy
								// attack, so 25 becomes 50. Other rolls deal the plain value,
								// never below 1.
								if (Crit_rand <= 50) {
						
					
										BeHit_Num = Mathf.Clamp ((int)((Game.YZ_Npc_Atk * 2.0f)), 1, 999999999);
										Hp = Mathf.Clamp (Hp - BeHit_Num, 0, Hp_Max);
					
										Game_DamageValue.DamageValue_on (1, BeHit_Num.ToString (), transform.position);
					
								}
								if (Crit_rand > 50) {

					
										BeHit_Num = Mathf.Clamp ((int)(Game.YZ_Npc_Atk), 1, 999999999);
										Hp = Mathf.Clamp (Hp - BeHit_Num, 0, Hp_Max);
					
										Game_DamageValue.DamageValue_on (0, BeHit_Num.ToString (), transform.position);
								}


								if (Hitting == false) {
										Animator.Play ("BeHit");
					
										
										Say_Behit ();
								}
						} else {
								Game_DamageValue.DamageValue_on (2, Game.Miss_text, transform.position);
						}

				}
				
		}


}
