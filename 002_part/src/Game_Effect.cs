using UnityEngine;

/// <summary>
/// Status effects: shows effect ID 1..6 (1 frozen, 2 and 3 damage over time, 4 one-shot, 5 DefDown,
/// 6 AtkDown) at a position. The prefabs are set in the inspector in that order and copied to the
/// static at Start.
/// </summary>
public class Game_Effect : MonoBehaviour
{
	public GameObject[] Effect_obj;
	static GameObject[] Effect;

	void Start ()
	{
		Effect = Effect_obj;
	}

	public static void Effect_on (int ID, Vector3 Csys)
	{
		GameObject obj = Instantiate (Effect [ID - 1], Csys, Quaternion.identity);
		Destroy (obj, 1f);
	}
}
