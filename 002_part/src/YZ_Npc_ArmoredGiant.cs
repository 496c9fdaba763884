/*
 * Drives the armored giant unit. Start adds its troops to the Troops_Npc and Troops_Npc_ju totals.
 * Each LateUpdate it then walks left slowly, stops while its trigger overlaps an Apc-tagged
 * collider, attacks every 6.5 s while stopped and takes damage from Apc_Hit triggers. Hp_Max and
 * Atk are reread from YZ_Legion_Npc every frame, and when Hp reaches 0 the troops are subtracted
 * and the object is destroyed after 2 s. The cycle matches YZ_Npc_Archer's Num 0 role, except that
 * the giant handles its own collisions and a miss also stuns it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class YZ_Npc_ArmoredGiant : MonoBehaviour
{
    int Hp, Hp_Max, Behit_Hitrate_temp, Behit_Crit_temp, BeHit_Num, Atk;
    bool Dead;
    public Animator Animator;
    float HitCd, HitCd_temp;
    public GameObject YZ_Hit_obj, HitDian, Say_BeHit_obj;
    bool Hitting;
    float Hittimer;
    bool BeHiting;
    float BeHittimer;
    bool Move_on;
    float Move_timer;
    bool Protect_on;
    float Protect_timer;
    void Start()
    {
        Dead = false;
        // Hp starts far above any max and is clamped to Hp_Max once
        // YZ_Legion_Npc.ArmoredGiant_HpMax is nonzero.
        Hp = 999999999;
        Move_on = true;
        HitCd_temp = 6.5f;
        HitCd = HitCd_temp;
        UI_fire_War.Troops_Npc += YZ_Legion_Npc.ArmoredGiant_Troops;
        UI_fire_War.Troops_Npc_ju += YZ_Legion_Npc.ArmoredGiant_Troops;
        // Gives 0.5 s of spawn protection against Apc_Hit triggers.
        Protect_on = true;Protect_timer = 0;
        UI_say.Say(Game.Color_White + "银甲巨兵：" + Game.Color_Grey + "抵挡住，不能让他们再前进了！");
    }
    void LateUpdate()
    {
        if(Game.Scene_Num==0)
        {
            // Destroy takes effect after this frame's updates, so the rest of this LateUpdate
            // still runs once.
            Destroy(gameObject);
        }
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, -4.2f, 4.2f), transform.position.y, transform.position.z);
        Hp_Max = YZ_Legion_Npc.ArmoredGiant_HpMax;
        Atk = YZ_Legion_Npc.ArmoredGiant_Atk;
        if (Hp_Max != 0)
        {
            // Skipped while Hp_Max is 0, because clamping then would set Hp to 0 and kill the
            // unit.
            Hp = Mathf.Clamp(Hp, 0, Hp_Max);
        }
        // The Dead flag makes this run once, so troops are subtracted a single time; removing the
        // collider stops any further triggers.
        if (Hp <= 0 && !Dead)
        {
            UI_fire_War.Troops_Npc -= YZ_Legion_Npc.ArmoredGiant_Troops;
            UI_fire_War.Troops_Npc_ju -= YZ_Legion_Npc.ArmoredGiant_Troops;
            Dead = true;
            Animator.Play("Dead");
            Destroy(GetComponent<BoxCollider2D>());
            Destroy(gameObject, 2f);
        }
        if (Hp > 0 && !Dead)
        {
            if (!Hitting && !BeHiting && Move_on)
            {
                // HitCd is held at the full 6.5 s while walking, so the attack fires on the first
                // stopped frame.
                HitCd = HitCd_temp;
                transform.Translate(Vector3.left * Time.deltaTime * 0.08f);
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
                // HitCd only counts while the unit is stopped; after an attack it restarts from 0
                // and needs 6.5 s.
                HitCd += Time.deltaTime;
                if (HitCd >= HitCd_temp && !Hitting && !BeHiting)
                {
                    Hitting = true;
                    Animator.Play("Hit");
                    YZ_Hit_obj.GetComponent<YZ_Hit_obj>().Atk = Atk;
                    Instantiate(YZ_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);
                    HitCd = 0;
                    // Move_on goes back to true here, but OnTriggerStay2D sets it false again
                    // while the Apc contact lasts, and Hitting blocks walking for 6.5 s in any
                    // case.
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
                if (BeHittimer >= 0.5f)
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
        GameObject _temp = Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
    }
    void OnTriggerStay2D(Collider2D other)
    {
        // Stay repeats the stop from OnTriggerEnter2D, so continuing contact overrides the attack
        // step setting Move_on back to true.
        if (other.tag == "Apc")
        {
            Move_on = false;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Apc")
        {
            Move_on = true;
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Apc")
        {
            Move_on = false;
        }
        if (other.tag == "Apc_Hit" && !Protect_on)
        {
            int hitrate = UnityEngine.Random.Range(0, 100);
            // Set before the hit roll, so even a miss stuns the giant for 0.5 s.
            BeHiting = true;
            // Integer rolls run 0 to 99, so 91 of 100 rolls hit, and Crit <= 50 doubles the damage
            // on 51 of 100.
            if (hitrate <= 90)
            {
                int Crit = UnityEngine.Random.Range(0, 100);
                if (Crit <= 50)
                {
                    BeHit_Num = Mathf.Clamp((int)(Game.YZ_Apc_Atk * 2f), 1, 999999999);
                    // Example: with Hp_Max 500 and YZ_Apc_Atk 30, a crit deals 60 and Hp goes from
                    // 500 to 440; the clamp keeps Hp at 0 or above.
                    Hp = Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                }
                if (Crit > 50)
                {
                    BeHit_Num = Mathf.Clamp((int)(Game.YZ_Apc_Atk), 1, 999999999);
                    Hp = Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                }
                // During an attack the damage still applies, but the BeHit animation and speech
                // object are skipped.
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
