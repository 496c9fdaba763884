/*
 * Does nothing at runtime: both Start and Update are empty.
 */
using UnityEngine;

public class UI_tab3_map_LegionButton : MonoBehaviour {
    void Start () {

    }
	void Update () {
	
	}
}
