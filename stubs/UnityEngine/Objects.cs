// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only what the game's scripts and the start call, with
// Unity's plain behaviour. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool IsGone { get { return destroyed; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.IsGone, bNull = b is null || b.IsGone;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t)
		{
			// Only GameObjects are queued. Destroying a component does nothing in this stub,
			// whereas Unity removes that component.
			if (obj is GameObject go) Runtime.destroyQueue.Add((go, Time.time + t));
		}

		/// <summary>
		/// The cast makes a component argument throw here, whereas Unity accepts a component and
		/// keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).transform.root.gameObject.kept = true;
		}

		/// <summary>A copy of a GameObject's whole hierarchy, live in the scene.</summary>
		public static Object Instantiate(Object original)
		{
			// A component as original throws on this cast, whereas Unity clones that component's
			// GameObject and returns the copied component.
			return Runtime.Clone((GameObject)original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isPrefab, kept;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Runtime.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public bool CompareTag(string t) { return tag == t; }

		public T GetComponent<T>() where T : class
		{
			if (transform is T tr) return tr;
			foreach (Component c in components) if (c is T found) return found;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>"Name" or a path "A/B/C"; active scene objects only.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			foreach (GameObject go in Runtime.Live())
			{
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.gameObject.name == parts[i]) { t = t.parent; i--; }
				if (i < 0) return go;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Runtime.Live().FindAll(g => g.tag == tag).ToArray();
		}

		/// <summary>The names from the root down, joined by "/".</summary>
		public string Path { get { return transform.parent is null ? name : transform.parent.gameObject.Path + "/" + name; } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool IsGone { get { return destroyed || gameObject is null || gameObject.destroyed; } }

		public bool CompareTag(string t) { return gameObject.tag == t; }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so changing it calls no OnEnable or OnDisable as setting enabled
		/// does in Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) { Begin(routine, null); }

		/// <summary>Starts the named method as a coroutine that StopCoroutine(name) can stop.</summary>
		public void StartCoroutine(string methodName)
		{
			// A missing method name gives a null m and a NullReferenceException on the next call,
			// whereas Unity logs an error and starts nothing.
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Begin((IEnumerator)m.Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Runtime.routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}

		void Begin(IEnumerator routine, string name)
		{
			Runtime.Routine r = new Runtime.Routine { owner = this, body = routine, name = name };
			if (Runtime.Step(r)) Runtime.routines.Add(r);
		}
	}

	public class Transform : Component
	{
		Vector3 local;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return local; } set { local = value; } }

		internal Vector3 lossyScale
		{
			get { return parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform is null) return local;
				return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, local);
			}
			set
			{
				if (parentTransform is null) { local = value; return; }
				Vector3 s = parentTransform.lossyScale;
				Vector3 v = parentTransform.rotation.Inverse() * (value - parentTransform.position);
				local = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform is null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform is null ? value : parentTransform.rotation.Inverse() * value; }
		}

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		internal void SetLocalParent(Transform p)
		{
			parentTransform = p;
			p.children.Add(this);
		}

		public Transform root { get { return parentTransform is null ? this : parentTransform.root; } }

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Rotate(float x, float y, float z) { localRot = localRot * Quaternion.Euler(x, y, z); }
		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
	}
}
