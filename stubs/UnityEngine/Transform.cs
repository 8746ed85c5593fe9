// Stand-in for the Unity engine's Transform: local position, rotation and scale under a parent; world values derived from them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		[SerializeField]
		private Vector3 localPositionValue;

		[SerializeField]
		private Quaternion localRotationValue = Quaternion.identity;

		[SerializeField]
		private Vector3 localScaleValue = Vector3.one;

		internal Transform parentTransform;

		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition
		{
			get { return localPositionValue; }
			set { localPositionValue = value; }
		}

		public Quaternion localRotation
		{
			get { return localRotationValue; }
			set { localRotationValue = Normalized (value); }
		}

		public Vector3 localScale
		{
			get { return localScaleValue; }
			set { localScaleValue = value; }
		}

		public Vector3 localEulerAngles
		{
			set { localRotationValue = Quaternion.Euler (value); }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPositionValue : parentTransform.TransformPoint (localPositionValue); }
			set { localPositionValue = parentTransform == null ? value : parentTransform.InverseTransformPoint (value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotationValue : parentTransform.rotation * localRotationValue; }
			set { localRotationValue = parentTransform == null ? Normalized (value) : Quaternion.Inverse (parentTransform.rotation) * Normalized (value); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		// Product of the scales up the chain (rotation ignored, as for the 2D scenes of the game).
		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScaleValue : Vector3.Scale (parentTransform.lossyScale, localScaleValue); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent (value, true); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}

		// A rotation is kept at unit length, as the engine does when one is assigned.
		private static Quaternion Normalized (Quaternion value)
		{
			float length = (float)System.Math.Sqrt (value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
			return new Quaternion (value.x / length, value.y / length, value.z / length, value.w / length);
		}

		// Rotates about the object's own axes.
		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotationValue = localRotationValue * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void SetParent (Transform parent)
		{
			SetParent (parent, true);
		}

		// With worldPositionStays the world position, rotation and scale are kept; otherwise the local ones.
		public void SetParent (Transform parent, bool worldPositionStays)
		{
			if (ReferenceEquals (parent, parentTransform) || (parent != null && parent.IsInside (this)))
			{
				return;
			}
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			Vector3 worldScale = lossyScale;
			Attach (parent);
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
				localScaleValue = parent == null ? worldScale : Divide (worldScale, parent.lossyScale);
			}
			owner.RefreshHierarchy ();
		}

		// Changes the parent without touching local values or sending messages.
		internal void Attach (Transform parent)
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove (this);
			}
			parentTransform = parent;
			if (parent != null)
			{
				parent.children.Add (this);
			}
		}

		// True when this transform is ancestor or lies under it.
		private bool IsInside (Transform ancestor)
		{
			for (Transform current = this; current != null; current = current.parentTransform)
			{
				if (ReferenceEquals (current, ancestor))
				{
					return true;
				}
			}
			return false;
		}

		internal Vector3 TransformPoint (Vector3 point)
		{
			Vector3 inParent = localPositionValue + localRotationValue * Vector3.Scale (localScaleValue, point);
			return parentTransform == null ? inParent : parentTransform.TransformPoint (inParent);
		}

		internal Vector3 InverseTransformPoint (Vector3 point)
		{
			Vector3 inParent = parentTransform == null ? point : parentTransform.InverseTransformPoint (point);
			return Divide (Quaternion.Inverse (localRotationValue) * (inParent - localPositionValue), localScaleValue);
		}

		// Component-wise division; a zero scale gives zero instead of infinity.
		private static Vector3 Divide (Vector3 value, Vector3 scale)
		{
			return new Vector3 (
				scale.x == 0 ? 0 : value.x / scale.x,
				scale.y == 0 ? 0 : value.y / scale.y,
				scale.z == 0 ? 0 : value.z / scale.z);
		}

		// Used when a RectTransform replaces this transform: same local values, parent and children.
		internal void TakePlaceOf (Transform old)
		{
			localPositionValue = old.localPositionValue;
			localRotationValue = old.localRotationValue;
			localScaleValue = old.localScaleValue;
			parentTransform = old.parentTransform;
			if (parentTransform != null)
			{
				parentTransform.children[parentTransform.children.IndexOf (old)] = this;
			}
			children.AddRange (old.children);
			foreach (Transform child in children)
			{
				child.parentTransform = this;
			}
			old.children.Clear ();
		}
	}
}
