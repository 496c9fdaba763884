// Stand-in for Unity's built-in components the game uses: TextMesh, AudioSource, Animator, Collider2D, BoxCollider2D.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1);
	}

	public class AudioSource : Behaviour
	{
		public bool mute { get; set; }
	}

	public class Animator : Behaviour
	{
		// The last state passed to Play (readable for tests).
		public string CurrentState { get; private set; }

		public void Play(string stateName) { CurrentState = stateName; }
	}

	// Every collider acts as a trigger; the frame loop dispatches OnTriggerEnter2D/Stay2D/Exit2D.
	public class Collider2D : Behaviour
	{
		public Vector2 offset;

		// Half extents are zero for a plain Collider2D.
		internal virtual Vector2 Size { get { return new Vector2(0, 0); } }
	}

	// An axis-aligned box around transform.position + offset, scaled by the lossy scale.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override Vector2 Size { get { return size; } }
	}
}
