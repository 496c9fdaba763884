/*
 * Destroys its object after timer seconds, or at once in scene 0 when ID is 0.
 */
using UnityEngine;

public class DestroyTimer : MonoBehaviour
{

	public float timer;
	public int ID;

	void Start()
	{

	}

	void Update()
	{
		if (Game.Scene_Num == 0) {
			if (ID == 0) {
				Destroy (this.gameObject);
			}
		}
	}

	void FixedUpdate()
	{
		Destroy (this.gameObject, timer);
	}
}
