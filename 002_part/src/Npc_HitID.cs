/*
 * Holds the slot number Npc_Hero_Dragon reads to pick its Game and UI_fire slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class Npc_HitID : MonoBehaviour {

    public int HitID;

	void Start ()
    {
	
	}
	
	void Update () {
	
	}

    
}
