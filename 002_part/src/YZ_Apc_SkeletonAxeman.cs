/*
 * Runs a skeleton axeman on a single object: it walks right at 0.14 units per second, stops while
 * touching an "Npc" collider and attacks every 5.5 seconds. It takes randomized hits and keeps the
 * UI_fire_War Troops_Apc and Troops_Apc_fu counters in step with its life. Legion supplies its
 * attack and maximum health every frame.
 */
using UnityEngine;

public class YZ_Apc_SkeletonAxeman : MonoBehaviour {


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

    void Start()
    {

            Dead = false;
            // Brought down to Hp_Max by the clamp in LateUpdate, so the unit starts at full health
            // once Legion's HpMax is nonzero.
            Hp = 999999999;

            Move_on = true;


            HitCd_temp = 5.5f;
            HitCd = HitCd_temp;

            // The death branch subtracts the same amounts once, guarded by Dead.
            UI_fire_War.Troops_Apc += Legion.SkeletonAxeman_Troops;
            UI_fire_War.Troops_Apc_fu += Legion.SkeletonAxeman_Troops;

            Protect_on = true;
            Protect_timer = 0;

            UI_say.Say(Game.Color_White + Legion.SkeletonAxeman_Name + "：" + Game.Color_Grey + "呼……呼……");
        
    }

    void LateUpdate()
    {
        if (Game.Scene_Num == 0)
        {
           
                // Returning to scene 0 removes the unit immediately, whatever its state.
                Destroy(this.gameObject);
        }





        // x stays within -4.2 to 4.2.
        this.transform.position = new Vector3(Mathf.Clamp(transform.position.x, -4.2f, 4.2f), transform.position.y, transform.position.z);

            Hp_Max = Legion.SkeletonAxeman_HpMax;
            Atk = Legion.SkeletonAxeman_Atk;
            if (Hp_Max != 0)
            {
                Hp = Mathf.Clamp(Hp, 0, Hp_Max);
            }



            // Dead makes this run once; dropping the collider stops further hits before the object
            // is destroyed 2 seconds later.
            if (Hp <= 0 && !Dead)
            {
                UI_fire_War.Troops_Apc -= Legion.SkeletonAxeman_Troops;
                UI_fire_War.Troops_Apc_fu -= Legion.SkeletonAxeman_Troops;

                Dead = true;
                Animator.Play("Dead");
                Destroy(this.GetComponent<BoxCollider2D>());
                Destroy(this.gameObject, 2);
            }


            if (Hp > 0 && !Dead)
            {
                if (!Hitting && !BeHiting && Move_on)
                {
                    // HitCd is held at 5.5 while walking, so the first swing fires in the first
                    // frame the unit is stopped. Later swings need HitCd to climb from 0 back to
                    // 5.5.
                    HitCd = HitCd_temp;
                    this.transform.Translate(Vector3.right * Time.deltaTime * 0.14f);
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
                    if ((HitCd += Time.deltaTime) >= HitCd_temp && !Hitting && !BeHiting)
                    {
                        Hitting = true;
                        Animator.Play("Hit");
                        // Writes Atk onto the referenced hit object before copying it, so the
                        // spawned hit carries this unit's current attack.
                        YZ_Hit_obj.GetComponent<YZ_Hit_obj>().Atk = Atk;
                        Instantiate(YZ_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);

                        HitCd = 0;

                        Move_on = true;
                    }
                }
                if (Hitting)
                {
                    // The swing locks out walking and new swings for HitCd_temp, 5.5 seconds.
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

            // Hits are ignored for 0.5 seconds after spawn.
            if (Protect_on)
            {
                if ((Protect_timer += Time.deltaTime) >= 0.5)
                {
                    Protect_timer = 0;
                    Protect_on = false;
                }
            }


        
    }

    void Say_Behit()
    {
            Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
        

    }

    private void OnTriggerStay2D(Collider2D other)
    {
        // Stay keeps Move_on false on every physics step while an "Npc" overlaps, overriding the
        // one-second resume timer and the post-swing resets while contact lasts.
        if (other.tag == "Npc")
        {
            Move_on = false;
            
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Npc")
        {
            Move_on = true;
            
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Npc")
        {
            Move_on = false;
        }

            if (other.tag == "Npc_Hit")
            {
                if (!Protect_on)
                {


                    int Hitrate = UnityEngine.Random.Range(0, 100);
                    // BeHiting is set before the hit roll, so even a miss staggers the axeman for
                    // 0.5 seconds.
                    BeHiting = true;
                    // Rolls are 0–99: 91% to hit, then 51% to crit for double YZ_Npc_Atk.
                    // YZ_Npc_Atk 40 deals 80 or 40, at least 1, with Hp floored at 0.
                    if (Hitrate <= 90)
                    {
                        int Crit = UnityEngine.Random.Range(0, 100);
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
                        // Mid-swing hits still do damage but skip the BeHit animation and the
                        // speech object.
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
