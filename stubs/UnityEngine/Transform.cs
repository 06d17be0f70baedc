// Part of the Unity engine stand-in: position, scale and z rotation through the parent chain.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		private Transform Parent;
		private List<Transform> Children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		public Transform parent { get { return Parent; } set { SetParent(value); } }
		public Transform root { get { return Parent == null ? this : Parent.root; } }

		public IEnumerator GetEnumerator()
		{
			return Children.GetEnumerator();
		}

		public void SetParent(Transform value)
		{
			SetParent(value, true);
		}

		public void SetParent(Transform value, bool worldPositionStays)
		{
			var position = this.position;
			var scale = lossyScale;
			var angle = eulerAngles;
			Parent?.Children.Remove(this);
			Parent = value;
			Parent?.Children.Add(this);
			if (worldPositionStays)
			{
				var parentScale = Parent == null ? Vector3.one : Parent.lossyScale;
				localScale = new Vector3(scale.x / parentScale.x, scale.y / parentScale.y, scale.z / parentScale.z);
				localEulerAngles = angle - (Parent == null ? Vector3.zero : Parent.eulerAngles);
				this.position = position;
			}
		}

		/// <summary>Finds a child by name or path ("a/b"); when there is none, a blank child is made.</summary>
		public Transform Find(string name)
		{
			var parts = name.Split('/', 2);
			var child = Children.Find(c => c.name == parts[0]);
			// Unity's Transform.Find returns null for a missing child. This stub creates a blank
			// child instead, so a null check on the result never fires.
			if (child == null)
			{
				child = new GameObject(parts[0], gameObject.InScene).transform;
				child.SetParent(this, false);
			}
			return parts.Length == 1 ? child : child.Find(parts[1]);
		}

		public Vector3 position
		{
			get { return Parent == null ? localPosition : Parent.TransformPoint(localPosition); }
			set { localPosition = Parent == null ? value : Parent.InverseTransformPoint(value); }
		}

		public Vector3 lossyScale
		{
			get
			{
				var p = Parent == null ? Vector3.one : Parent.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}

		public Vector3 eulerAngles
		{
			get { return Parent == null ? localEulerAngles : Parent.eulerAngles + localEulerAngles; }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			var local = Rotate(new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z), localEulerAngles.z) + localPosition;
			return Parent == null ? local : Parent.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			var local = Rotate((Parent == null ? point : Parent.InverseTransformPoint(point)) - localPosition, -localEulerAngles.z);
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}

		private static Vector3 Rotate(Vector3 v, float degrees)
		{
			var r = degrees * Math.PI / 180;
			return new Vector3((float)(v.x * Math.Cos(r) - v.y * Math.Sin(r)), (float)(v.x * Math.Sin(r) + v.y * Math.Cos(r)), v.z);
		}

		internal override void CloneTo(GameObject owner)
		{
			var clone = owner.transform;
			clone.localPosition = localPosition;
			clone.localScale = localScale;
			clone.localEulerAngles = localEulerAngles;
		}
	}
}
