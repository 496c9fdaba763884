/*
 * Runs a skeleton giant soldier on a single object: it walks right at 0.1 units per second, halts
 * against "Npc" colliders and attacks every 8 seconds. It takes randomized hits and keeps the
 * UI_fire_War Troops_Apc and Troops_Apc_ju counters matched to whether it is alive. Attack and
 * maximum health are read from Legion each frame.
 */
using UnityEngine;

public class YZ_Apc_SkeletonGiantSoldier : MonoBehaviour {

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
            // Cut to Hp_Max by the LateUpdate clamp, giving full health on spawn once Legion's
            // HpMax is nonzero.
            Hp = 999999999;

            Move_on = true;


            HitCd_temp = 8;
            HitCd = HitCd_temp;

            // Undone in the death branch exactly once, because of Dead.
            UI_fire_War.Troops_Apc += Legion.SkeletonGiantSoldier_Troops;
            UI_fire_War.Troops_Apc_ju += Legion.SkeletonGiantSoldier_Troops;

            Protect_on = true;
            Protect_timer = 0;

            UI_say.Say(Game.Color_White + Legion.SkeletonGiantSoldier_Name + "：" + Game.Color_Grey + "嘿……啊……");
        
    }

    void LateUpdate()
    {
        if (Game.Scene_Num == 0)
        {
           
                // Going back to scene 0 destroys the soldier, whatever it is doing.
                Destroy(this.gameObject);
        }





        this.transform.position = new Vector3(Mathf.Clamp(transform.position.x, -4.2f, 4.2f), transform.position.y, transform.position.z);

            Hp_Max = Legion.SkeletonGiantSoldier_HpMax;
            Atk = Legion.SkeletonGiantSoldier_Atk;
            // A clamp to 0 would zero Hp and trigger death, so the clamp waits until Hp_Max is
            // set.
            if (Hp_Max != 0)
            {
                Hp = Mathf.Clamp(Hp, 0, Hp_Max);
            }



            // Runs once because of Dead: the collider is removed so no more hits land, and the
            // object is destroyed 2 seconds after the Dead animation starts.
            if (Hp <= 0 && !Dead)
            {
                UI_fire_War.Troops_Apc -= Legion.SkeletonGiantSoldier_Troops;
                UI_fire_War.Troops_Apc_ju -= Legion.SkeletonGiantSoldier_Troops;

                Dead = true;
                Animator.Play("Dead");
                Destroy(this.GetComponent<BoxCollider2D>());
                Destroy(this.gameObject, 2);
            }


            if (Hp > 0 && !Dead)
            {
                if (!Hitting && !BeHiting && Move_on)
                {
                    // Walking keeps HitCd at 8, so contact produces an immediate attack; after
                    // that, HitCd counts up from 0 and the next attack needs 8 more seconds.
                    HitCd = HitCd_temp;
                    this.transform.Translate(Vector3.right * Time.deltaTime * 0.1f);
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
                        // Atk is stored on the referenced hit object before it is instantiated, so
                        // the copy carries this soldier's attack.
                        YZ_Hit_obj.GetComponent<YZ_Hit_obj>().Atk = Atk;
                        Instantiate(YZ_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);

                        HitCd = 0;

                        Move_on = true;
                    }
                }
                if (Hitting)
                {
                    // The attack lock also lasts 8 seconds, so while Hitting the soldier neither
                    // walks nor attacks.
                    if ((Hittimer += Time.deltaTime) >= HitCd_temp)
                    {
                        Hitting = false;
                        Hittimer = 0;

                        Move_on = true;
                    }
                }
                if (BeHiting)
                {
                    // A stagger lasts 0.5 seconds before walking is allowed again.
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
                // Spawn protection: "Npc_Hit" triggers are ignored for the first 0.5 seconds.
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
        // Stay reasserts Move_on as false on every physics step of overlap, overriding the resume
        // timer and the post-attack resets; Exit lets the soldier walk again.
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
                    // Set before the roll, so misses also stagger the soldier.
                    BeHiting = true;
                    // Range(0,100) gives 0–99: hits land on 0–90 (91%) and crits on 0–50 (51%) for
                    // double damage. YZ_Npc_Atk 25 deals 50 or 25, never below 1.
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
                        // Damage lands even mid-attack, but the BeHit animation and speech object
                        // are skipped then.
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
