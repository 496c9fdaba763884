/*
 * Runs a skeleton archer in two roles chosen by Num. Num 0 is the body: it walks right, stops when
 * blocked, attacks on a 3.5 second cadence, takes randomized hits and adjusts the UI_fire_War
 * troop counters on spawn and on death. Num 1 follows Apc_obj and sets that body's Move_on from
 * its overlaps with "Npc" colliders.
 */
using UnityEngine;

public class YZ_Apc_SkeletonArcher : MonoBehaviour {

    /// <summary>
    /// 0 for the unit body; 1 for the follower that only tracks Apc_obj and relays blocking.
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

    public bool Move_on;
    private float Move_timer;

    private bool Protect_on;
    private float Protect_timer;

    public GameObject Apc_obj;
    public GameObject All_obj;

    void Start()
    {
        if(Num == 0)
        {
            Dead = false;
            // Clamped down to Hp_Max on the first LateUpdate once Legion's HpMax is nonzero, so
            // the unit spawns at full health.
            Hp = 999999999;

            Move_on = true;


            HitCd_temp = 3.5f;
            HitCd = HitCd_temp;

            // Paired with the decrements in the death branch; the Dead flag keeps that subtraction
            // to once.
            UI_fire_War.Troops_Apc += Legion.SkeletonArcher_Troops;
            UI_fire_War.Troops_Apc_gong += Legion.SkeletonArcher_Troops;

            Protect_on = true;
            Protect_timer = 0;

            UI_say.Say(Game.Color_White + Legion.SkeletonArcher_Name + "：" + Game.Color_Grey + "嗷……");
        }
    }

    void LateUpdate()
    {
        if (Game.Scene_Num == 0)
        {
     
            if (Num == 0)
            {
                Destroy(All_obj);
            }
        }

        if(Num == 1)
        {
            if (Apc_obj != null)
            {
                transform.position = Apc_obj.transform.position;}}



        if (Num == 0)
        {



            this.transform.position = new Vector3(Mathf.Clamp(transform.position.x, -4.2f, 4.2f), transform.position.y, transform.position.z);

            Hp_Max = Legion.SkeletonArcher_HpMax;
            Atk = Legion.SkeletonArcher_Atk;
            // With Hp_Max 0, the clamp would set Hp to 0 and trigger death, so it is skipped.
            if (Hp_Max != 0)
            {
                Hp = Mathf.Clamp(Hp, 0, Hp_Max);
            }



            if (Hp <= 0 && !Dead)
            {
                UI_fire_War.Troops_Apc -= Legion.SkeletonArcher_Troops;
                UI_fire_War.Troops_Apc_gong -= Legion.SkeletonArcher_Troops;

                Dead = true;
                Animator.Play("Dead");
                Destroy(this.GetComponent<BoxCollider2D>());
                Destroy(All_obj, 2);
            }


            if (Hp > 0 && !Dead)
            {
                if (!Hitting && !BeHiting && Move_on)
                {
                    // Walking keeps HitCd at the full cooldown, so the first attack fires on the
                    // first frame the body is stopped.
                    HitCd = HitCd_temp;
                    this.transform.Translate(Vector3.right * Time.deltaTime * 0.12f);
                    Animator.Play("Move");
                }
                if (!Hitting && !BeHiting && !Move_on)
                {
                    if ((Move_timer += Time.deltaTime) >= 1)
                    {
                        Move_timer = 0;
                        Move_on = true;
                    }
                }
                if (!Move_on)
                {
                    // With HitCd_temp at 3.5, later attacks wait for HitCd to climb from 0 back to
                    // 3.5 seconds; Move_on is set back to true after each shot.
                    if ((HitCd += Time.deltaTime) >= HitCd_temp && !Hitting && !BeHiting)
                    {
                        Hitting = true;
                        Animator.Play("Hit");
                        // Atk is written onto the referenced YZ_Hit_obj object itself before it is
                        // copied, so the spawned hit carries this unit's current attack.
                        YZ_Hit_obj.GetComponent<YZ_Hit_obj>().Atk = Atk;
                        Instantiate(YZ_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);

                        HitCd = 0;

                        Move_on = true;
                    }
                }
                if (Hitting)
                {
                    // The attack lock also lasts HitCd_temp, 3.5 seconds, and during it the body
                    // neither walks nor attacks again.
                    if ((Hittimer += Time.deltaTime) >= HitCd_temp)
                    {
                        Hitting = false;
                        Hittimer = 0;

                        Move_on = true;
                    }
                }
                if (BeHiting)
                {
                    if ((BeHittimer += Time.deltaTime) >= 0.5f)
                    {
                        BeHiting = false;
                        BeHittimer = 0;

                        Move_on = true;
                    }
                }
            }

            if (Protect_on)
            {
                // For the first 0.5 seconds after spawn, "Npc_Hit" triggers are ignored.
                if ((Protect_timer += Time.deltaTime) >= 0.5)
                {
                    Protect_timer = 0;
                    Protect_on = false;
                }
            }


        }
    }

    void Say_Behit()
    {
        if (Num == 0)
        {
            Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
        }

    }

    private void OnTriggerStay2D(Collider2D other)
    {
        // Stay rewrites Move_on to false on each physics step while overlapping an "Npc". This
        // overrides the body's one-second resume and its post-attack reset; Exit releases the body
        // again.
        if (Num == 1)
        {
            if (other.tag == "Npc")
            {
                Apc_obj.GetComponent<YZ_Apc_SkeletonArcher>().Move_on = false;
            }
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (Num == 1)
        {
            if (other.tag == "Npc")
            {
                Apc_obj.GetComponent<YZ_Apc_SkeletonArcher>().Move_on = true;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (Num == 1)
        {
            if (other.tag == "Npc")
            {
                Apc_obj.GetComponent<YZ_Apc_SkeletonArcher>().Move_on = false;
            }
        }
        if (Num == 0)
        {
            if (other.tag == "Npc_Hit")
            {
                if (!Protect_on)
                {


                    // Range(0,100) yields 0–99, so Hitrate <= 90 hits 91% of the time and Crit <=
                    // 50 crits 51% of the time. YZ_Npc_Atk 30 deals 60 on a crit and 30 otherwise,
                    // never less than 1.
                    int Hitrate = UnityEngine.Random.Range(0, 100);
                    if (Hitrate <= 90)
                    {
                        int Crit = UnityEngine.Random.Range(0, 100);
                        // BeHiting is set only on a hit, so a miss does not stagger the archer.
                        BeHiting = true;
                        if (Crit <= 50)
                        {
                            BeHit_Num = Mathf.Clamp((int)(Game.YZ_Npc_Atk * 2), 1, 999999999);
                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);//暴击
                        }
                        if (Crit > 50)
                        {
                            BeHit_Num = Mathf.Clamp((int)(Game.YZ_Npc_Atk), 1, 999999999);
                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }
                        // While the archer is attacking, the Hit animation is not interrupted, but
                        // the damage above still applies.
                        if (!Hitting)
                        {
                            Animator.Play("BeHit");
                            Say_Behit();
                        }
                    }
                    else
                    {
                        Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);//MISS
                    }
                }
            }
        }
    }
}
