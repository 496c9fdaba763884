using UnityEngine;

/// <summary>
/// Object spawned at the target by an attack. Its own tag picks which Game statics get its Type and
/// Value (Type 1 physical into *_Atk, 2 magic into *_Matk; the heal tag into Npc_HpUp), both at
/// spawn and again on contact, so the target's trigger reads this hit's values.
/// </summary>
public class Hit_obj : MonoBehaviour
{
	public int Type;//攻击类型 1物理 2魔法

	public long Value;//伤害值

	public int Effect_obj_ID;//技能特效类型

	public float DestroyTimer = 0.5f;//存在时间

	private bool on;

	void Start ()
	{
		on = false;
		SetValue ();
	}

	void SetValue ()
	{
		if (tag == Game.Player_HitTag) {
			Game.Player_HitType = Type;
			if (Type == 1) {
				Game.Player_Atk = Value;
			}
			if (Type == 2) {
				Game.Player_Matk = Value;
			}
		}
		if (tag == Game.Warrior_HitTag) {
			Game.Warrior_HitType = Type;
			if (Type == 1) {
				Game.Warrior_Atk = Value;
			}
			if (Type == 2) {
				Game.Warrior_Matk = Value;
			}
		}
		if (tag == Game.Npc_HitTag) {
			Game.Npc_HitType = Type;
			if (Type == 1) {
				Game.Npc_Atk = Value;
			}
			if (Type == 2) {
				Game.Npc_Matk = Value;
			}
		}
		if (tag == Game.Npc_buff_HpUp) {
			Game.Npc_HpUp = Value;
		}
		// Warrior_HitTag_buff: the warrior sets Game.Warrior_Hit_buff itself before the spawn.
	}

	void LateUpdate ()
	{
		if (on == true) {
			on = false;
			// The collider lingers 0.1 s after first contact.
			Destroy (GetComponent<Collider2D> (), 0.1f);
		}

		Destroy (gameObject, this.DestroyTimer);

		if (Game.Scene_Num == 0) {
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (tag != Game.Npc_HitTag && other.tag == "Npc") {
			SetValue ();
			on = true;
		}
		if (tag == Game.Npc_HitTag && (other.tag == "Player" || other.tag == "Warrior")) {
			SetValue ();
			on = true;
		}
	}
}
