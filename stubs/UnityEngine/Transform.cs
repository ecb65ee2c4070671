// Plain stand-in of the Unity engine: the transform hierarchy (parent and children) with local
// position, rotation and scale, and the world values they compose to.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			// Local values are kept, so the world position moves with the new parent, unlike
			// Unity, which adjusts the local values to keep the world position, rotation and
			// scale.
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		internal Quaternion rotation
		{
			get { return parent == null ? localRotation : Quaternion.Mul(parent.rotation, localRotation); }
			set { localRotation = parent == null ? value : Quaternion.Mul(parent.rotation.Inverse, value); }
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.ToEuler(); }
			set { rotation = Quaternion.Euler(value); }
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = Quaternion.Mul(localRotation, Quaternion.Euler(eulers));
		}

		public void Translate(Vector3 translation, Transform relativeTo)
		{
			position = position + (relativeTo == null ? translation : relativeTo.rotation.Rotate(translation));
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 local = localPosition + localRotation.Rotate(Vector3.Scale(localScale, point));
			return parent == null ? local : parent.TransformPoint(local);
		}

		internal Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = parent == null ? point : parent.InverseTransformPoint(point);
			p = localRotation.Inverse.Rotate(p + -1f * localPosition);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}
	}
}
