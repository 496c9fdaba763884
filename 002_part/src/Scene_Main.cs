/*
 * A component whose LateUpdate is empty, so it adds no per-frame behaviour.
 */
using UnityEngine;
using Together;

public class Scene_Main : MonoBehaviour {

	void LateUpdate () {
	
	}
}
