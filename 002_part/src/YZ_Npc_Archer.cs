/*
 * Drives one kingdom archer unit in a side-scrolling battle, in one of two roles chosen by Num.
 * With Num 0 it is the unit itself: Start adds its troops to the UI_fire_War totals, and each
 * LateUpdate it walks left, attacks while stopped, takes damage from Apc_Hit triggers and removes
 * its troops and All_obj when Hp reaches 0. With Num 1 it follows Npc_obj and switches that unit's
 * Move_on off while its own trigger overlaps an Apc-tagged collider, and back on when the overlap
 * ends. Hp_Max and Atk are reread from YZ_Legion_Npc every frame, so changes there apply at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class YZ_Npc_Archer : MonoBehaviour
{
    /// <summary>
    /// Role selector: 0 is the fighting unit and 1 is the follower that steers Npc_obj's Move_on;
    /// any other value makes every method do nothing.
    /// </summary>
    public int Num;
    int Hp,Hp_Max,Behit_Hitrate_temp, Behit_Crit_temp, BeHit_Num, Atk;
    bool Dead;
    public Animator Animator;
    float HitCd, HitCd_temp;
    public GameObject YZ_Hit_obj, HitDian, Say_BeHit_obj;
     bool Hitting;
    float Hittimer;
    bool BeHiting;
    float BeHittimer;
    public bool Move_on;
    float Move_timer;
    bool Protect_on;
    float Protect_timer;
    public GameObject Npc_obj,All_obj;
    void Start()
    {
        if (Num==0)
        {
            Dead = false;
            // Hp starts far above any max, and LateUpdate clamps it down to Hp_Max on the first
            // frame that YZ_Legion_Npc.Archer_HpMax is nonzero, so the unit starts at full health.
            Hp = 999999999;
            Move_on = true;
            HitCd_temp = 3.5f;
            // HitCd starts at the full cooldown, so the first stop triggers an attack on that same
            // frame.
            HitCd = HitCd_temp;
            UI_fire_War.Troops_Npc += YZ_Legion_Npc.Archer_Troops;
            UI_fire_War.Troops_Npc_gong += YZ_Legion_Npc.Archer_Troops;
            // For half a second after spawning, Apc_Hit triggers are ignored.
            Protect_on = true; Protect_timer = 0;
            UI_say.Say(Game.Color_White + "王国弓箭手：" + Game.Color_Grey + "……能赢吗？");
        }
    }
    void LateUpdate()
    {
        if(Game.Scene_Num==0&&Num==0)
        {
            Destroy(All_obj);
        }
        if(Num==1&&Npc_obj!=null)
        {
            // The follower keeps its collider on the unit's position, so its overlap tests move
            // with the unit.
            transform.position = Npc_obj.transform.position;
        }
        if(Num==0)
        {
            // Keeps the unit between x -4.2 and 4.2 even while it walks left.
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -4.2f, 4.2f), transform.position.y, transform.position.z);
            Hp_Max = YZ_Legion_Npc.Archer_HpMax;
            Atk = YZ_Legion_Npc.Archer_Atk;
            if (Hp_Max != 0)
            {
                // Skipped while Hp_Max is 0, because clamping to 0 would set Hp to 0 and kill the
                // unit before its stats arrive.
                Hp = Mathf.Clamp(Hp, 0, Hp_Max);
            }
            // The Dead flag makes this run once. Troops are subtracted exactly as they were added
            // in Start, and the collider is removed so no more hits land. All_obj is destroyed
            // after 2 s, which leaves time for the Dead animation.
            if (Hp <= 0 && !Dead)
            {
                UI_fire_War.Troops_Npc-= YZ_Legion_Npc.Archer_Troops;
                UI_fire_War.Troops_Npc_gong-= YZ_Legion_Npc.Archer_Troops;
                Dead = true;
                Animator.Play("Dead");
                Destroy(GetComponent<BoxCollider2D>());
                Destroy(All_obj, 2f);
            }
            if (Hp > 0 && !Dead)
            {
                if (!Hitting && !BeHiting && Move_on)
                {
                    // HitCd is held at the full cooldown while walking, so the attack branch fires
                    // on the first frame Move_on drops.
                    HitCd = HitCd_temp;
                    transform.Translate(Vector3.left * Time.deltaTime * 0.13f);
                    Animator.Play("Move");
                }
                if (!Hitting && !BeHiting && !Move_on)
                {
                    Move_timer += Time.deltaTime;
                    if (Move_timer >= 1)
                    {
                        Move_timer = 0;
                        Move_on = true;
                    }
                }
                if (!Move_on)
                {
                    // For example, with HitCd_temp at 3.5, an attack resets HitCd to 0, so the
                    // next attack needs 3.5 s spent stopped.
                    HitCd += Time.deltaTime;
                    if (HitCd >= HitCd_temp && !Hitting && !BeHiting)
                    {
                        Hitting = true;
                        Animator.Play("Hit");
                        YZ_Hit_obj.GetComponent<YZ_Hit_obj>().Atk = Atk;
                        Instantiate(YZ_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);
                        HitCd = 0;
                        // Move_on goes back to true here. While the overlap continues, the
                        // follower's OnTriggerStay2D sets it false again, and Hitting blocks
                        // walking for 3.5 s meanwhile.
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
                        Move_on=true;
                    }
                }
                if (BeHiting)
                {
                    BeHittimer += Time.deltaTime;
                    // Hit stun lasts 0.5 s and blocks both walking and starting an attack.
                    if (BeHittimer >= 0.5f)
                    {
                        BeHiting = false;
                        BeHittimer = 0;
                        Move_on=true;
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
    }
    void Say_Behit()
    {
        if(Num==0)
        {
            GameObject _temp = Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
        }
    }
    void OnTriggerStay2D(Collider2D other)
    {
        if(Num==1 && other.tag == "Apc")
        {
            Npc_obj.GetComponent<YZ_Npc_Archer>().Move_on = false;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if(Num==1 && other.tag == "Apc")
        {
            Npc_obj.GetComponent<YZ_Npc_Archer>().Move_on = true;
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (Num==1 && other.tag == "Apc")
        {
            Npc_obj.GetComponent<YZ_Npc_Archer>().Move_on = false;
        }
        // Only the Num 0 unit takes damage, and never during spawn protection.
        if (Num==0 && other.tag == "Apc_Hit" && !Protect_on)
        {
            int hitrate = UnityEngine.Random.Range(0, 100);
            // Integer Range(0,100) yields 0 to 99, so hitrate <= 90 lands on 91 of 100 rolls; the
            // other 9 show the miss text.
            if (hitrate <= 90)
            {
                int Crit = UnityEngine.Random.Range(0, 100);
                BeHiting = true;
                // Crit <= 50 comes up on 51 of 100 rolls and deals double damage. For example,
                // YZ_Apc_Atk 10.4 gives 20 on a crit and 10 otherwise, since the casts truncate.
                // The clamp always deals at least 1.
                if (Crit <= 50)
                {
                    BeHit_Num = Mathf.Clamp((int)(Game.YZ_Apc_Atk*2f), 1, 999999999);
                    // Clamping at 0 keeps Hp from going negative; the next LateUpdate sees Hp <= 0
                    // and runs the death step.
                    Hp = Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                }
                if (Crit > 50)
                {
                    BeHit_Num = Mathf.Clamp((int)(Game.YZ_Apc_Atk), 1, 999999999);
                    Hp = Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                }
                // While attacking, the damage and stun still apply, but the BeHit animation and
                // speech object are skipped so the Hit animation keeps playing.
                if (!Hitting)
                {
                    Animator.Play("BeHit");
                    Say_Behit();
                }
            }
            else
            {
                Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
            }
        }
    }
}
