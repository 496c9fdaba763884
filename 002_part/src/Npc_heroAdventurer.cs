using UnityEngine;

/// <summary>
/// Carries no behaviour yet, since Start and Update are both empty.
/// </summary>
public class Npc_heroAdventurer : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
