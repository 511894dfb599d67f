// Stand-in for the Unity engine: objects, components, behaviours and transforms, written from the game's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Object
	{
		public string name;

		/// <summary>Removes a game object and its children, or one component, at the end of the frame.</summary>
		public static void Destroy (Object obj)
		{
			if (obj != null)
				Engine.destroyQueue.Add (obj);
		}

		/// <summary>Copies a game object, its components field by field and its children into the scene.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = Copy (source, position - source.transform.position);
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy (GameObject source, Vector3 shift)
		{
			// Every copied object, children included, gets (Clone) added to its name. Unity adds
			// it only to the root of the copy.
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.position = source.transform.position + shift;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components) {
				if (c is Transform)
					continue;
				Component made = copy.AddComponent (c.GetType ());
				// Copies every instance field, private and unserialized ones too. A copy therefore
				// shares any list or object its original refers to, whereas Unity copies only
				// serialized fields and copies them deeply.
				for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue (made, f.GetValue (c));
			}
			foreach (Transform child in source.transform.children)
				Copy (child.gameObject, shift).transform.parent = copy.transform;
			return copy;
		}

		public override string ToString () { return name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool activeSelf = true;
		internal bool inScene;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) : this (name, true) { }

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			if (inScene)
				Engine.objects.Add (this);
			AddComponent<Transform> ();
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }

		/// <summary>True while this object and every parent are active; setting it sets this object's own flag.</summary>
		public bool active {
			get {
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.activeSelf)
						return false;
				return true;
			}
			set { activeSelf = value; }
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.attachedTo = this;
			c.name = name;
			foreach (FieldInfo f in type.GetFields (BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType == typeof (GUIStyle) && f.GetValue (c) == null)
					f.SetValue (c, new GUIStyle ());
			components.Add (c);
			if (inScene)
				Engine.behaviours.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public Component[] GetComponents (Type type) { return components.FindAll (type.IsInstanceOfType).ToArray (); }

		public void SendMessage (string methodName) { Send (methodName, new object[0]); }
		public void SendMessage (string methodName, object value) { Send (methodName, new object[] { value }); }

		void Send (string methodName, object[] args)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				received |= Engine.Call (c, methodName, args);
			if (!received)
				Console.Error.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject g in Engine.objects)
				if (g.name == name && g.active)
					return g;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			// A tag that was never defined gives an empty array here, unlike Unity, which throws.
			return Engine.objects.FindAll (g => g.tag == tag && g.active).ToArray ();
		}
	}

	public class Component : Object
	{
		internal GameObject attachedTo;
		internal bool awoken, started;

		public GameObject gameObject { get { return attachedTo; } }
		public Transform transform { get { return attachedTo.transform; } }
		public string tag { get { return attachedTo.tag; } set { attachedTo.tag = value; } }
		public bool active { get { return attachedTo.active; } set { attachedTo.active = value; } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }

		public T GetComponent<T> () where T : Component { return attachedTo.GetComponent<T> (); }
		public Component GetComponent (Type type) { return attachedTo.GetComponent (type); }
		public void SendMessage (string methodName) { attachedTo.SendMessage (methodName); }
		public void SendMessage (string methodName, object value) { attachedTo.SendMessage (methodName, value); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message) { Console.WriteLine (message); }

		/// <summary>Runs the routine to its first yield now; the frame loop resumes it after each Update.</summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine (this, routine);
			if (c.Step ())
				Engine.coroutines.Add (c);
			return c;
		}
	}

	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		float wait;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

		/// <summary>Moves the routine on when its wait is over; false once it has ended.</summary>
		internal bool Step ()
		{
			if (wait > 0) {
				wait -= Time.deltaTime;
				if (wait > 0)
					return true;
			}
			if (!routine.MoveNext ())
				return false;
			// Only WaitForSeconds waits for time. Any other yielded value, a Coroutine included,
			// resumes after one frame, whereas Unity makes a routine that yields a Coroutine wait
			// until that routine ends.
			WaitForSeconds w = routine.Current as WaitForSeconds;
			wait = w == null ? 0 : w.seconds;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Vector3 place;
		Quaternion turn = Quaternion.identity;
		Transform above;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position { get { return place; } set { place = value; } }
		/// <summary>The same as position: a child keeps its own world position.</summary>
		public Vector3 localPosition { get { return place; } set { place = value; } }
		public Quaternion rotation { get { return turn; } set { turn = value.normalized; } }
		public Vector3 forward { get { return turn * Vector3.forward; } }
		public Vector3 up { get { return turn * Vector3.up; } }

		public Transform parent {
			get { return above; }
			set {
				if (above != null)
					above.children.Remove (this);
				above = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public void Rotate (Vector3 eulerAngles) { Rotate (eulerAngles, Space.Self); }
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z), Space.Self); }

		public void Rotate (Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler (eulerAngles);
			rotation = relativeTo == Space.Self ? turn * q : q * turn;
		}

		/// <summary>Turns by angle degrees about axis, taken in this object's own axes.</summary>
		public void Rotate (Vector3 axis, float angle) { rotation = turn * Quaternion.AngleAxis (angle, axis); }

		/// <summary>Moves along this object's own axes.</summary>
		public void Translate (float x, float y, float z) { place = place + turn * new Vector3 (x, y, z); }

		public void LookAt (Transform target)
		{
			Vector3 look = target.position - place;
			if (look.sqrMagnitude > 0)
				rotation = Quaternion.LookRotation (look, Vector3.up);
		}
	}
}
