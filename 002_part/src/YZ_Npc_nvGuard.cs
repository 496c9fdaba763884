/*
 * Runs one nvGuard unit that advances left at 0.17 units per second and stops while an
 * "Apc"-tagged collider overlaps it. It attacks every 3.5 s by cloning YZ_Hit_obj and loses Hp to
 * "Apc_Hit" triggers after a 0.5 s spawn shield. LateUpdate drives the walk, attack and hurt
 * states from flags the trigger callbacks set, and troop counts in UI_fire_War are added at Start
 * and removed on death.
 */
using UnityEngine;
using System;
public class YZ_Npc_nvGuard : MonoBehaviour {
	int Hp;int Hp_Max;int Behit_Hitrate_temp;int Behit_Crit_temp;int BeHit_Num;int Atk;
	bool Dead;//dead no action
	public Animator Animator;
	float HitCd;float HitCd_temp;//攻速
	public GameObject YZ_Hit_obj;
	public GameObject HitDian;//攻击点
	public GameObject Say_BeHit_obj;
	//state
	bool Hitting;float Hittimer;
	bool BeHiting;float BeHittimer;
	bool Move_on;float Move_timer;
	bool Protect_on;float Protect_timer;//防止攻击线重叠
	void Start () {
		Dead = false;
		// Brought down to Hp_Max by the clamp in LateUpdate once Hp_Max is non-zero.
		Hp = 999999999;
		Move_on = true;
		HitCd_temp = 3.5f;
		HitCd = HitCd_temp;
		UI_fire_War.Troops_Npc += YZ_Legion_Npc.nvGuard_Troops;
		UI_fire_War.Troops_Npc_jian += YZ_Legion_Npc.nvGuard_Troops;
		Protect_on = true;
		Protect_timer = 0f;
		UI_say.Say (Game.Color_White + "王国盾兵：" + Game.Color_Grey + "来吧！恶魔们");
	}

	void LateUpdate () {
		if (Game.Scene_Num == 0) {
			Destroy(this.gameObject);
		}
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, -4.2f, 4.2f),transform.position.y,transform.position.z);
		Hp_Max = YZ_Legion_Npc.nvGuard_HpMax;
		Atk = YZ_Legion_Npc.nvGuard_Atk;
		if (Hp_Max != 0) {
			Hp = Mathf.Clamp(Hp,0,Hp_Max);
		}
		// Guarded by Dead so the troop counters drop only once, even though Hp stays 0 for the 2 s
		// before destruction.
		if (Hp <= 0 && !Dead) {
			UI_fire_War.Troops_Npc -= YZ_Legion_Npc.nvGuard_Troops;
			UI_fire_War.Troops_Npc_jian -= YZ_Legion_Npc.nvGuard_Troops;
			Dead = true;
			Animator.Play("Dead");
			Destroy(GetComponent<BoxCollider2D>());
			Destroy(this.gameObject,2f);
		}
		if (Hp > 0 && !Dead) {
			if (!Hitting && !BeHiting && Move_on) {
				HitCd = HitCd_temp;
				transform.Translate(Vector3.left * Time.deltaTime * 0.17f);
				Animator.Play("Move");
			}
			if (!Hitting && !BeHiting && !Move_on) {
				// Only idle, unhurt frames count toward the 1 s resume, and any contact still
				// present halts the unit again through OnTriggerStay2D.
				if ((Move_timer += Time.deltaTime) >= 1f) {
					Move_timer = 0f;
					Move_on = true;
				}
			}
			if (!Move_on) {
				// The HitCd check comes first, so a full HitCd fires even while the other flags
				// are false; then HitCd restarts at 0 and must climb back to 3.5.
				if ((HitCd += Time.deltaTime) >= HitCd_temp && !Hitting && !BeHiting) {
					Hitting = true;
					Animator.Play("Hit");
					YZ_Hit_obj.GetComponent<YZ_Hit_obj>().Atk = Atk;
					Instantiate(YZ_Hit_obj,HitDian.transform.position,HitDian.transform.rotation);
					HitCd = 0f;
					Move_on = true;
				}
			}
			if (Hitting) {
				// Hitting holds the unit still for 3.5 s, the same length as the cooldown.
				if ((Hittimer += Time.deltaTime) >= HitCd_temp) {
					Hitting = false;
					Hittimer = 0f;
					Move_on = true;
				}
			}
			if (BeHiting) {
				if ((BeHittimer += Time.deltaTime) >= 0.5f) {
					BeHiting = false;
					BeHittimer = 0f;
					Move_on = true;
				}
			}
		}
		if (Protect_on) {
			if ((Protect_timer += Time.deltaTime) >= 0.5f) {
				Protect_timer = 0f;
				Protect_on = false;
			}
		}
	}
	void Say_Behit () {
		Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);
	}
	void OnTriggerStay2D (Collider2D other) {
		if (other.tag == "Apc") {
			Move_on = false;
		}
	}
	void OnTriggerExit2D (Collider2D other) {
		if (other.tag == "Apc") {
			Move_on = true;
		}
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Apc") {
			Move_on = false;
		}
		if (other.tag == "Apc_Hit" && !Protect_on) {
			int Rate = UnityEngine.Random.Range(0,100);
			// Raised before the hit roll, so a miss also stalls the unit for 0.5 s.
			BeHiting = true;
			if (Rate <= 90) {
				int Crit = UnityEngine.Random.Range(0,100);
				if (Crit <= 50) {
					// Doubled on 51 of the 100 possible Crit values 0..99; YZ_Apc_Atk 12.9 gives
					// (int)25.8 = 25, and the lower bound 1 keeps every landed hit at least 1.
					BeHit_Num = Mathf.Clamp((int)(Game.YZ_Apc_Atk * 2f),1,999999999);
					Hp = Mathf.Clamp((Hp - BeHit_Num),0,Hp_Max);
					Game_DamageValue.DamageValue_on(1,BeHit_Num.ToString(),transform.position);
				}
				if (Crit > 50) {
					BeHit_Num = Mathf.Clamp((int)(Game.YZ_Apc_Atk),1,999999999);
					Hp = Mathf.Clamp((Hp - BeHit_Num),0,Hp_Max);
					Game_DamageValue.DamageValue_on(0,BeHit_Num.ToString(),transform.position);
				}
				// An attack in progress keeps its animation, and no hurt reaction is spawned.
				if (!Hitting) {
					Animator.Play("BeHit");
					Say_Behit();
				}
			} else {
				Game_DamageValue.DamageValue_on(2,Game.Miss_text,transform.position);
			}
		}
	}
}
