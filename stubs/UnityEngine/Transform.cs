// Stand-in for UnityEngine.Transform: parent, ordered children, local pose, name and path lookup.
// Reparenting is immediate and the child becomes the last sibling.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform mParent;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if (ReferenceEquals(mParent, value)) return;
				bool before = gameObject.activeInHierarchy;
				if (mParent != null) mParent.children.Remove(this);
				else EngineHost.roots.Remove(gameObject);
				// Only the parent changes and the local pose is kept, so the world position moves,
				// unlike Unity's parent setter, which keeps the world pose.
				mParent = value;
				if (value != null)
				{
					value.children.Add(this);
					if (value.gameObject.lenient) gameObject.lenient = true;
				}
				else if (!gameObject.isAsset) EngineHost.roots.Add(gameObject);
				bool after = gameObject.activeInHierarchy;
				if (value != null && value.gameObject.isAsset != gameObject.isAsset) SetAsset(this, value.gameObject.isAsset);
				if (before != after) EngineHost.ActivityChanged(gameObject, after);
			}
		}

		static void SetAsset(Transform t, bool asset)
		{
			t.gameObject.isAsset = asset;
			foreach (Transform c in t.children) SetAsset(c, asset);
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		/// <summary>A child by name, or by a path of names joined by '/'.</summary>
		public Transform FindChild(string name)
		{
			Transform found = FindExisting(name);
			if (found != null || !gameObject.lenient || name.EndsWith("(Clone)")) return found;
			// Below a placeholder view the art is blank: a child the code looks for is there, empty.
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = t.FindExisting(part);
				if (next == null)
				{
					GameObject go = new GameObject(part, t.gameObject.isAsset);
					go.lenient = true;
					go.transform.parent = t;
					next = go.transform;
				}
				t = next;
			}
			return t;
		}

		public Transform Find(string name) { return FindChild(name); }

		internal Transform FindExisting(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.gameObject.name == part && !c.gameObject.destroyed) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Quaternion rotation
		{
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		Vector3 lossyScale
		{
			get
			{
				Vector3 s = mParent == null ? Vector3.one : mParent.lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		public Vector3 position
		{
			get { return mParent == null ? localPosition : mParent.TransformPoint(localPosition); }
			set { localPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 scaled = new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			Vector3 local = localRotation * scaled + localPosition;
			return mParent == null ? local : mParent.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = mParent == null ? p : mParent.InverseTransformPoint(p);
			Vector3 r = Quaternion.Inverse(localRotation) * (local - localPosition);
			return new Vector3(Div(r.x, localScale.x), Div(r.y, localScale.y), Div(r.z, localScale.z));
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			if (relativeTo == Space.World) position = position + translation;
			else localPosition = localPosition + localRotation * translation;
		}

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(xAngle, yAngle, zAngle);
			if (relativeTo == Space.World) rotation = q * rotation;
			else localRotation = localRotation * q;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(xAngle, yAngle, zAngle, Space.Self); }
	}
}
