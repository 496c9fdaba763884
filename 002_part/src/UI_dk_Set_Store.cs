using UnityEngine;

/// <summary>
/// Store page component with no behaviour of its own.
/// </summary>
public class UI_dk_Set_Store : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
