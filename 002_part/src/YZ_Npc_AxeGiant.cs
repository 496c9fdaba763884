/*
 * Controls one axe giant unit on a horizontal 2D battle line. It walks left, stops when it touches
 * a collider tagged "Apc", swings on a 5.5-second cycle by spawning a hit object, and takes random
 * damage from colliders tagged "Apc_Hit". Trigger callbacks only set flags and change Hp;
 * LateUpdate turns those flags into movement, swings and timers each frame. Max HP and attack are
 * read again from YZ_Legion_Npc every frame, and the troop count is added to UI_fire_War on spawn
 * and taken off once on death.
 */
using UnityEngine;

public class YZ_Npc_AxeGiant : MonoBehaviour {
    int Hp;
    int Hp_Max;

    int Behit_Hitrate_temp;
    int Behit_Crit_temp;

    int BeHit_Num;

    int Atk;
    bool Dead;
    public Animator Animator;

    float HitCd;
    float HitCd_temp;
    public GameObject YZ_Hit_obj;
    public GameObject HitDian;

    public GameObject Say_BeHit_obj;

    bool Hitting;
    float Hittimer;

    bool BeHiting;
    float BeHittimer;

    bool Move_on;
    float Move_timer;

    bool Protect_on;
    float Protect_timer;


    // Use this for initialization
    void Start () {
        Dead = false;
        // This is far above any real Hp_Max, so the first LateUpdate with a non-zero Hp_Max clamps
        // it down and the unit starts at full health.
        Hp = 999999999;

        Move_on = true;
        HitCd_temp = 5.5f;
        HitCd = HitCd_temp;

        // The death branch in LateUpdate subtracts YZ_Legion_Npc.AxeGiant_Troops from both totals
        // again, and the Dead flag makes that happen only once.
        UI_fire_War.Troops_Npc += YZ_Legion_Npc.AxeGiant_Troops;
        UI_fire_War.Troops_Npc_ju += YZ_Legion_Npc.AxeGiant_Troops;

        Protect_on = true;
        Protect_timer = 0;

        UI_say.Say(Game.Color_White + "银甲战斧巨兵：" + Game.Color_Grey + "守护王国！");
    }

	void LateUpdate () {
        if (Game.Scene_Num == 0)
        {
            Destroy(this.gameObject);
        }

        transform.position = new Vector3(Mathf.Clamp(transform.position.x, -4.2f, 4.2f), transform.position.y, transform.position.z);

        Hp_Max = YZ_Legion_Npc.AxeGiant_HpMax;
        Atk = YZ_Legion_Npc.AxeGiant_Atk;
        if (Hp_Max != 0)
        {
            Hp = Mathf.Clamp(Hp, 0, Hp_Max);
        }



        if (Hp <= 0 && !Dead)
        {
            UI_fire_War.Troops_Npc -= YZ_Legion_Npc.AxeGiant_Troops;
            UI_fire_War.Troops_Npc_ju -= YZ_Legion_Npc.AxeGiant_Troops;

            Dead = true;
            Animator.Play("Dead");
            // Removing the collider stops further trigger callbacks while the Dead animation plays
            // during the 2-second delay before the object is destroyed.
            Destroy(GetComponent<BoxCollider2D>());
            Destroy(this.gameObject, 2f);
        }

        if (Hp > 0 && !Dead)
        {
            if (!Hitting && !BeHiting && Move_on)
            {
                // HitCd is held at the full cooldown while walking, so the first frame after
                // Move_on turns false already meets HitCd >= HitCd_temp and the unit swings at
                // once on contact.
                HitCd = HitCd_temp;

                transform.Translate(Vector3.left * Time.deltaTime * 0.08f);
                Animator.Play("Move");
            }

            if (!Hitting && !BeHiting && !Move_on)
            {
                // Walking resumes after 1 second of standing even without OnTriggerExit2D, unless
                // OnTriggerStay2D clears Move_on again first.
                Move_timer += Time.deltaTime;
                if (Move_timer >= 1)
                {
                    Move_timer = 0;
                    Move_on = true;
                }
            }

            if (!Move_on)
            {
                HitCd += Time.deltaTime;

                if (HitCd >= HitCd_temp && !Hitting && !BeHiting)
                {
                    Hitting = true;
                    Animator.Play("Hit");

                    // Atk is written onto the prefab's YZ_Hit_obj component before cloning, so the
                    // spawned hit object carries the current attack value.
                    YZ_Hit_obj.GetComponent<YZ_Hit_obj>().Atk = Atk;
                    Instantiate(YZ_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);
                    HitCd = 0;
                    Move_on = true;
                }
            }

            if (Hitting)
            {
                Hittimer += Time.deltaTime;
                if (Hittimer >= HitCd_temp)
                {
                    Hitting = false;
                    Hittimer = 0;
                    Move_on = true;
                }
            }

            if (BeHiting)
            {
                BeHittimer += Time.deltaTime;
                if (BeHittimer >= 0.5)
                {
                    BeHiting = false;
                    BeHittimer = 0;
                    Move_on = true;
                }
            }
        }

        if (Protect_on)
        {
            Protect_timer += Time.deltaTime;

            if (Protect_timer >= 0.5)
            {
                Protect_timer = 0;
                Protect_on = false;
            }
        }

    }

    void Say_Behit()
    {
        Instantiate(Say_BeHit_obj, this.transform.position, Quaternion.identity);


    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Apc")
        {
            Move_on = false;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Apc")
        {
            Move_on = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag== "Apc")
        {
            Move_on = false;
        }

        if (other.tag == "Apc_Hit" && !Protect_on)
        {
            // An int Random.Range gives 0..99, so Num <= 90 is a hit 91 times in 100. BeHiting is
            // set even on a miss, so every accepted contact staggers the unit.
            int Num = Random.Range(0, 100);
            BeHiting = true;

            if(Num <= 90)
            {
                int Num2 = Random.Range(0, 100);
                if(Num2 <= 50)
                {
                    // Num2 <= 50 (51 in 100) deals double damage. For example, an attack of 40
                    // removes 80 Hp, while the other branch removes 40. Damage is never below 1.
                    BeHit_Num = Mathf.Clamp((int)(Game.YZ_Apc_Atk * 2f), 1, 999999999);
                    Hp = Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(1, "" + BeHit_Num, this.transform.position);
                }

                if (Num2 > 50)
                {
                    BeHit_Num = Mathf.Clamp((int)(Game.YZ_Apc_Atk), 1, 999999999);
                    Hp = Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(0, "" + BeHit_Num, this.transform.position);
                }


                if (!Hitting)
                {
                    Animator.Play("BeHit");
                    Say_Behit();
                }
            }
            else
            {
                Game_DamageValue.DamageValue_on(2, Game.Miss_text, this.transform.position);
            }

        }
    }

}
