/*
 * Moves a projectile right at Speed and publishes its Atk to Game.YZ_Apc_Atk or Game.YZ_Npc_Atk,
 * depending on Type. When it touches the opposing tag, it schedules removal of its collider and,
 * if Add_obj is set, spawns Add_obj. Receivers read that global value rather than this component.
 */
using UnityEngine;

public class YZ_Hit_obj : MonoBehaviour
{


	public string Type;

	public int Atk;

		public float DestroyTimer;

		public float Speed;
	private bool on;

		public GameObject Add_obj;


		void Start ()
		{
				on = false;
		if (Type == "Apc") {
						Game.YZ_Apc_Atk = Atk;

				} 
				
		if (Type == "Npc") {
						Game.YZ_Npc_Atk = Atk;
			
				}
		}

		void LateUpdate ()
		{

		

		transform.Translate (Vector3.right * Time.deltaTime * (Speed));

				if (on == true) {
						// on is cleared first, so this block runs once per contact.
						on = false;
						Destroy (GetComponent<Collider2D> (), 0.1f);

						if (Add_obj != null) {
								Instantiate (Add_obj,   transform.position, Quaternion.identity);   
								Destroy (gameObject);
						}
				}

				// Bounds the projectile's lifetime to DestroyTimer seconds.
				Destroy (gameObject, this.DestroyTimer);

				if(Game.Scene_Num==0)
				{
				Destroy (gameObject);
				}
		}


		void OnTriggerEnter2D (Collider2D other)
		{
		if (Type == "Apc" && other.tag == "Npc") {
						Game.YZ_Apc_Atk = Atk;
						on = true;
						
				}
		if (Type == "Npc" && other.tag == "Apc") {
						Game.YZ_Npc_Atk = Atk;
			on=true;
				}
		}

}
