using UnityEngine;

/// <summary>
/// Floating numbers: shows damage (0), crit (1), miss (2) or heal (3) text at a position. The prefab
/// with a TextMesh is set in the inspector and copied to the static at Start.
/// </summary>
public class Game_DamageValue : MonoBehaviour
{
	public GameObject DamageValue_obj;
	static GameObject DamageValue;

	void Start ()
	{
		DamageValue = DamageValue_obj;
	}

	public static void DamageValue_on (int Type, string Text, Vector3 Csys)
	{
		GameObject obj = Instantiate (DamageValue, Csys, Quaternion.identity);
		obj.GetComponent<TextMesh> ().text = Text;
		switch (Type) {
		case 0://伤害
			obj.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
			break;
		case 1://暴击
			obj.GetComponent<TextMesh> ().color = new Color (1, 1, 0);
			break;
		case 2://未命中
			obj.GetComponent<TextMesh> ().color = new Color (0.4f, 0.4f, 0.4f);
			break;
		case 3://回复
			obj.GetComponent<TextMesh> ().color = new Color (0, 1, 0);
			break;
		}
		Destroy (obj, 1f);
	}

	public static void DamageValue_on (DamageValueType Type, string Text, Vector3 Csys)
	{
		DamageValue_on ((int)Type, Text, Csys);
	}
}
