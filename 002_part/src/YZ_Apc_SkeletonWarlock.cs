/*
 * Drives one skeleton warlock unit. The unit walks right, stops when an enemy tagged "Npc" is in
 * range, fires a projectile on a cooldown and takes randomized damage from "Npc_Hit" triggers. The
 * script runs in one of two roles chosen by Num: 0 is the unit itself, with health, animation and
 * movement, and 1 is a sensor that follows Apc_obj and only flips that unit's Move_on from its own
 * trigger contacts. Stats are read from Legion every frame. The unit's troop value is added to the
 * UI_fire_War totals in Start and removed once on death.
 */
using UnityEngine;

public class YZ_Apc_SkeletonWarlock : MonoBehaviour
{

		/// <summary>
		/// 0 marks the fighting unit, and 1 marks the follower whose trigger callbacks steer
		/// Apc_obj's Move_on.
		/// </summary>
		public int Num;	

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

		/// <summary>
		/// Public so the Num 1 follower can set it. False means an enemy is in range, so the attack
		/// branch runs instead of walking.
		/// </summary>
		public bool Move_on;
		private float Move_timer;

	
		private bool Protect_on;
		private float Protect_timer;

		public GameObject Apc_obj;
		public GameObject All_obj;


		void Start ()
		{
				if (Num == 0) {
						Dead = false;
			
						// This value is larger than any real maximum. The first LateUpdate clamp
						// against a nonzero Hp_Max pulls it down, so the unit starts at full
						// health.
						Hp = 999999999;

						Move_on = true;

				HitCd_temp = 5.0f;
						HitCd = HitCd_temp;

						UI_fire_War.Troops_Apc += Legion.SkeletonWarlock_Troops;
				UI_fire_War.Troops_Apc_fa += Legion.SkeletonWarlock_Troops;


						// Gives a 0.5 s window after spawn during which Npc_Hit triggers are
						// ignored.
						Protect_on = true;
						Protect_timer = 0.0f;

					
		     UI_say.Say (Game.Color_White + Legion.SkeletonWarlock_Name + "："+Game.Color_Grey+"嘻嘻……来试试黑暗魔法吧");

				}	
				

		}

		void LateUpdate ()
		{
		

			
				if (Game.Scene_Num == 0 && Num==0) {
						Destroy (All_obj);
				}
		
				if (Num == 1 && Apc_obj != null) {
						transform.position = Apc_obj.transform.position;
				}
				



		
				if (Num == 0) {

						transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -4.2f, 4.2f), 
											transform.position.y, transform.position.z);


						Hp_Max = Legion.SkeletonWarlock_HpMax;
						Atk = Legion.SkeletonWarlock_Atk;
						
						// Skipped while Legion reports 0, so Hp is not forced to 0 before the
						// stats exist.
						if (Hp_Max != 0) {
								Hp = Mathf.Clamp (Hp, 0, Hp_Max);
						}
					
						// Dead gates this block so the troop counts drop exactly once. Removing
						// the collider stops further triggers, and the 2 s delay lets the Dead
						// animation play.
						if (Hp <= 0 && Dead == false) {
					UI_fire_War.Troops_Apc -= Legion.SkeletonWarlock_Troops;
					UI_fire_War.Troops_Apc_fa -= Legion.SkeletonWarlock_Troops;
								Dead = true;
								
								Animator.Play ("Dead");
								Destroy (GetComponent<BoxCollider2D> ());
								Destroy (All_obj, 2.0f);                                                                                                                  

						
						}
			
						if (Hp > 0 && Dead == false) {
				
								if (Hitting == false && BeHiting == false && Move_on == true) {	
										// HitCd is held full while walking, so the first check
										// after stopping already meets HitCd_temp and the attack
										// fires at once instead of 5 s later.
										HitCd = HitCd_temp;
										transform.Translate (Vector3.right * Time.deltaTime * 0.08f);
										Animator.Play ("Move");

								}
				
				
								if (Hitting == false && BeHiting == false && Move_on == false) {	
										// Walking resumes after 1 s stopped with nothing
										// happening. If the follower still touches an enemy, its
										// trigger stay sets Move_on back to false.
										if ((Move_timer += Time.deltaTime) >= 1.0f) {
												Move_timer = 0.0f;
												Move_on = true;
										}
								}
				
				
				
				
				
				
								if (Move_on == false) {
										if ((HitCd += Time.deltaTime) >= HitCd_temp && Hitting == false && BeHiting == false) {
												Hitting = true;
												Animator.Play ("Hit");
						

						
												// Atk is written on the prefab, so the copy made by
												// Instantiate carries this unit's attack.
												YZ_Hit_obj.GetComponent<YZ_Hit_obj> ().Atk = Atk;
										        Instantiate (YZ_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);
												HitCd = 0.0f;
												Move_on = true;

										}
								}
				
								if (Hitting == true) {
										// The attack state lasts HitCd_temp seconds, and it blocks
										// both walking and further attacks until it ends.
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





		}
		void Say_Behit ()
		{
				if (Num == 0) {
						Instantiate (Say_BeHit_obj,   transform.position, Quaternion.identity);
				}
		}


		void OnTriggerStay2D (Collider2D other)
		{
				if (Num == 1 && other.tag == "Npc") {
						Apc_obj.GetComponent<YZ_Apc_SkeletonWarlock> ().Move_on = false;

				}
				
				
		}
		
		void OnTriggerExit2D (Collider2D other)
		{
				if (Num == 1 && other.tag == "Npc") {
							Apc_obj.GetComponent<YZ_Apc_SkeletonWarlock> ().Move_on = true;
				}
				
		}
		
		void OnTriggerEnter2D (Collider2D other)
		{
				if (Num == 1 && other.tag == "Npc") {
						Apc_obj.GetComponent<YZ_Apc_SkeletonWarlock> ().Move_on = false;
				}
				if (Num == 0 && other.tag == "Npc_Hit" && Protect_on == false) {
						// Random.Range(0, 100) yields 0..99, so a hit lands on 91 of 100 rolls and
						// a crit on 51 of 100. A crit doubles the enemy attack, so 30 becomes 60,
						// and damage is never below 1.
						int HitRate_rand = Random.Range (0, 100);
						if (HitRate_rand <= 90) {
					
								int Crit_rand = Random.Range (0, 100);
					
								BeHiting = true;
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


								// The stagger animation is skipped during an attack so the Hit
								// animation is not cut off.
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
