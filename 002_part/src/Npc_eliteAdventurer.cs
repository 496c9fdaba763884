/*
 * A MonoBehaviour with empty Start and Update that adds no behaviour.
 */
using UnityEngine;

public class Npc_eliteAdventurer : MonoBehaviour {		

	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
}
