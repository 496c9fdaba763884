// Stand-in for NGUI: plain widget, button, tween and layout components, and NGUITools.AddChild.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color { get; set; } = new Color(1, 1, 1);
}

public class UILabel : UIWidget
{
	public string text { get; set; } = "";
}

public class UISprite : UIWidget
{
	public string spriteName { get; set; }
	public float fillAmount { get; set; } = 1;
}

// When disabled, Host.Click does not reach the object (NGUI turns its collider off).
public class UIButton : MonoBehaviour
{
	public bool isEnabled { get; set; } = true;
}

public class UIPanel : MonoBehaviour
{
}

public class UIScrollBar : MonoBehaviour
{
	public float barSize { get; set; } = 1;
	public float value { get; set; }
}

public class UIScrollView : MonoBehaviour
{
	public void ResetPosition() { }
}

public class UIGrid : MonoBehaviour
{
}

public class UIInput : MonoBehaviour
{
	public string value { get; set; } = "";
	public string savedAs { get; set; }
}

// Records the direction it was last played in; nothing is animated.
public class UITweener : MonoBehaviour
{
	public bool Forward { get; private set; }

	public void PlayForward() { Forward = true; }
	public void PlayReverse() { Forward = false; }
}

public class TweenScale : UITweener
{
}

public class TweenPosition : UITweener
{
}

public static class NGUITools
{
	// A clone of prefab under parent, at local position zero with no rotation and unit scale.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		Transform t = go.transform;
		t.SetParent(parent.transform);
		t.localPosition = Vector3.zero;
		t.localEulerAngles = Vector3.zero;
		t.localScale = new Vector3(1, 1, 1);
		return go;
	}
}
