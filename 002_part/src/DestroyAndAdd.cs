/*
 * Spawns Obj at this object's position and rotation after timer seconds, then removes itself; with
 * no Obj it only self-destructs, and scene 0 removes it at once.
 */
using UnityEngine;

public class DestroyAndAdd : MonoBehaviour
{

	public GameObject Obj;
	public float timer;
	private float timer_temp;

	public static bool Destroy_on = false;

	void Start()
	{

	}

	void LateUpdate()
	{
		if (Game.Scene_Num == 0) {
			Destroy (this.gameObject);
		}
	}

	void FixedUpdate()
	{

		if (Obj != null) {

			if ((timer_temp += Time.deltaTime) >= timer) {
				Instantiate (Obj, transform.position, transform.rotation);
				Destroy (this.gameObject);
				// Blocks repeat spawns in later physics steps until the deferred Destroy takes
				// effect.
				enabled = false;
			}

		}

		if (Obj == null) {
			Destroy (this.gameObject, timer);
		}

	}

}
