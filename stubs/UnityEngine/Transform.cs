// Stand-in for Unity's Transform: parent/children hierarchy, local and world position, rotation and scale.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		internal Vector3 localScl = new Vector3(1, 1, 1);

		public Transform parent { get { return parentT; } }

		public Vector3 localPosition
		{
			get { return localPos; }
			set { localPos = value; }
		}

		public Vector3 localScale
		{
			get { return localScl; }
			set { localScl = value; }
		}

		// Product of the local scales up the hierarchy (rotation ignored).
		internal Vector3 lossyScale
		{
			get { return (object)parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); }
		}

		// World position = parent's position + parent's rotation * (parent's scale * localPosition).
		public Vector3 position
		{
			get
			{
				if ((object)parentT == null)
					return localPos;
				return parentT.position + parentT.rotation * Vector3.Scale(parentT.lossyScale, localPos);
			}
			set
			{
				if ((object)parentT == null)
					localPos = value;
				else
					localPos = Vector3.Unscale(Quaternion.Inverse(parentT.rotation) * (value - parentT.position), parentT.lossyScale);
			}
		}

		public Quaternion rotation
		{
			get { return (object)parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = (object)parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRot.eulerAngles; }
			set { localRot = Quaternion.Euler(value.x, value.y, value.z); }
		}

		// Moves along the object's own axes (turned by its rotation, not scaled).
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		// Host side: keeps the world position, rotation and scale, as Unity does.
		public void SetParent(Transform parent)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			Engine.Reparent(this, parent);
			position = pos;
			rotation = rot;
			localScl = (object)parentT == null ? scale : Vector3.Unscale(scale, parentT.lossyScale);
		}
	}
}
