/*
 * Spawns NPCs at this object's position, one per numbered slot. Each frame outside scenes 0, 8 and
 * 9 it reads a shared Game flag chosen by Csys_ID. Once that flag has been false for two seconds,
 * it picks a prefab, writes the slot number into the prefab's Npc_HitID, instantiates it and sets
 * the shared flag true. Which prefab it picks depends on Game.Helling, Game.World_Num and
 * Player.ContractSkill_3_lv. Scene 0 clears the local timer and flags.
 */
using UnityEngine;

public class Npc_on : MonoBehaviour {

    /// <summary>
    /// Slot number from 1 to 5 that selects which Game.Npc_n_Csys_on flag this spawner reads and
    /// sets, and is written into each spawned NPC's HitID. For any other value the switches do
    /// nothing, so after one spawn Csys_Npc_on stays true until scene 0.
    /// </summary>
    public int Csys_ID;

    float Instantiate_timer;
    bool Instantiate_on;

    bool Csys_Npc_on;
    /// <summary>
    /// Seconds counted while the slot is free; it is reset on each spawn and in scene 0.
    /// </summary>
    float timer;

    public GameObject[] Npc_ordinary;
    public GameObject[] Npc_ordinaryAdventurer;
    public GameObject[] Npc_elite;
    public GameObject[] Npc_eliteAdventurer;
    
    public GameObject[] Npc_hero;
    public GameObject[] Npc_heroAdventurer;
    public GameObject Npc_dragon;

    int Adventurer_or;
    int temp_Adventurer;


    int temp_or;
    int temp_ordinary;
    int min, max;

    int temp_elite;


    int temp_hero;
    public GameObject HeroCome_obj;

    int temp_dragon;



    // Update is called once per frame
    void Update () {
        if(Game.Scene_Num !=0 && Game.Scene_Num != 8 && Game.Scene_Num != 9)
        {

             // Gives five ordinary prefabs per world: with World_Num 2 and 15 prefabs, min is 5
             // and max is 10, and the integer Random.Range below picks index 5 to 9.
             min = Mathf.Clamp((Game.World_Num - 1) * 5, 0, Npc_ordinary.Length-5);
              max = Mathf.Clamp(Game.World_Num * 5, 0, Npc_ordinary.Length);

            switch (Csys_ID)
            {
                case 1:
                    Csys_Npc_on = Game.Npc_1_Csys_on;
                    break;
                case 2:
                    Csys_Npc_on = Game.Npc_2_Csys_on;
                    break;
                case 3:
                    Csys_Npc_on = Game.Npc_3_Csys_on;
                    break;
                case 4:
                    Csys_Npc_on = Game.Npc_4_Csys_on;
                    break;
                case 5:
                    Csys_Npc_on = Game.Npc_5_Csys_on;
                    break;
            }

            if (!Csys_Npc_on)
            {
               // The slot must stay free for two seconds of summed frame time. If the shared flag
               // turns true in the meantime, the timer keeps its value instead of resetting.
               if((timer += Time.deltaTime) >= 2f)
                {
                    timer = 0f;
                    Csys_Npc_on = true;



                    if (!Game.Helling)
                    {
                        Adventurer_or = Random.Range(0, 100);

                        // A roll of 80 to 99 out of 0 to 99 gives a 20% adventurer chance. It is
                        // used only when at least four adventurer prefabs exist, because indices 0
                        // to 3 are picked.
                        if (Npc_ordinaryAdventurer.Length >= 4 && Adventurer_or >= 80)
                        {
                            temp_Adventurer = Random.Range(0, 4);
                            // HitID is set on the prefab before Instantiate so that the clone
                            // carries the slot number.
                            Npc_ordinaryAdventurer[temp_Adventurer].GetComponent<Npc_HitID>().HitID = Csys_ID;
                            Instantiate(Npc_ordinaryAdventurer[temp_Adventurer], transform.position, transform.rotation);
                        }
                        else
                        {
                            temp_ordinary = Random.Range(min, max);
                            Npc_ordinary[temp_ordinary].GetComponent<Npc_HitID>().HitID = Csys_ID;
                            Instantiate(Npc_ordinary[temp_ordinary], transform.position, transform.rotation);
                        }

                       
                    }

                    if (Game.Helling)
                    {
                        // Integer roll from ContractSkill_3_lv*5 to 999, so a higher level removes
                        // ordinary outcomes. At level 0 the odds are 951 ordinary, 40 elite and 9
                        // top tier out of 1000; at level 10 they are 901, 40 and 9 out of 950.
                        temp_or = Random.Range(Player.ContractSkill_3_lv * 5, 1000);

                        if(temp_or <= 950)
                        {
                            Adventurer_or = Random.Range(0, 100);

                            if (Npc_ordinaryAdventurer.Length >= 4 && Adventurer_or >= 80)
                            {
                                temp_Adventurer = Random.Range(0, 4);
                                Npc_ordinaryAdventurer[temp_Adventurer].GetComponent<Npc_HitID>().HitID = Csys_ID;
                                Instantiate(Npc_ordinaryAdventurer[temp_Adventurer], transform.position, transform.rotation);
                            }
                            else
                            {
                                temp_ordinary = Random.Range(min, max);
                                Npc_ordinary[temp_ordinary].GetComponent<Npc_HitID>().HitID = Csys_ID;
                                Instantiate(Npc_ordinary[temp_ordinary], transform.position, transform.rotation);
                            }
                        }

                        if (temp_or > 950 && temp_or <= 990)
                        {
                            temp_elite = Random.Range(0, Npc_elite.Length);
                            Npc_elite[temp_elite].GetComponent<Npc_HitID>().HitID = Csys_ID;
                            Instantiate(Npc_elite[temp_elite], transform.position, transform.rotation);
                        }

                        if(temp_or > 990)
                        {
                            // 991 in 1000 rolls give a random hero and the rest give the single
                            // dragon; both also spawn HeroCome_obj at the same spot.
                            temp_dragon = Random.Range(0, 1000);

                            if(temp_dragon <= 990)
                            {
                                temp_hero = Random.Range(0, Npc_hero.Length);
                                Npc_hero[temp_hero].GetComponent<Npc_HitID>().HitID = Csys_ID;
                                Instantiate(Npc_hero[temp_hero], transform.position, transform.rotation);
                                Instantiate(HeroCome_obj, transform.position, transform.rotation);
                            }
                            else
                            {
                                Npc_dragon.GetComponent<Npc_HitID>().HitID = Csys_ID;
                                Instantiate(Npc_dragon, transform.position, transform.rotation);
                                Instantiate(HeroCome_obj, transform.position, transform.rotation);
                            }
                        }
                    }


                    // Marking the shared flag stops every spawner with this Csys_ID from spawning
                    // again while it stays true.
                    switch (Csys_ID)
                    {
                        case 1:
                            Game.Npc_1_Csys_on = true;
                            break;
                        case 2:
                            Game.Npc_2_Csys_on = true;
                            break;
                        case 3:
                            Game.Npc_3_Csys_on = true;
                            break;
                        case 4:
                            Game.Npc_4_Csys_on = true;
                            break;
                        case 5:
                            Game.Npc_5_Csys_on = true;
                            break;
                    }
                }
            }



            if(Instantiate_on)
            {
            }
        }

        // Scene 0 clears the local state so that the two-second wait starts over; the shared Game
        // flags are left unchanged.
        if(Game.Scene_Num == 0)
        {
            timer = 0f;
            Instantiate_on = false;
            Csys_Npc_on = false;
        }
        

    }




    /// <summary>
    /// Stay sets the flag true again on each physics step while an Npc-tagged collider overlaps;
    /// leaving any one of them sets it false even if another still overlaps.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Npc"))
            Instantiate_on = true;
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Npc"))
            Instantiate_on = false;
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.CompareTag("Npc"))
            Instantiate_on = true;
    }

}
