// Stand-in for the Unity engine: physics, camera, rendering and audio components, written from the game's calls.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		/// <summary>Moves the object at once.</summary>
		public void MovePosition (Vector3 position) { transform.position = position; }
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collision (GameObject other) { gameObject = other; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The first active camera whose object is tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject g in GameObject.FindGameObjectsWithTag ("MainCamera")) {
					Camera c = g.GetComponent<Camera> ();
					if (c != null)
						return c;
				}
				return null;
			}
		}
	}

	public class Texture : Object
	{
		public Texture (string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	public class Shader : Object
	{
		public static Shader Find (string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Material (Shader shader) { name = shader.name; }
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class LineRenderer : Renderer
	{
		/// <summary>The line's two ends, as SetPosition set them.</summary>
		public Vector3[] positions = new Vector3[2];
		public Color startColor, endColor;
		public void SetPosition (int index, Vector3 position) { positions[index] = position; }
		public void SetColors (Color start, Color end) { startColor = start; endColor = end; }
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip last played.</summary>
		public string playing;
		public void Play (string animation) { playing = animation; }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Prints the clip's name and the listener's volume.</summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Console.WriteLine ("sound: " + (clip == null ? "none" : clip.name) + " at volume " + AudioListener.volume);
		}
	}

	public static class Gizmos
	{
		public static Color color;
		/// <summary>Only the editor draws gizmos; the host never does.</summary>
		public static void DrawLine (Vector3 from, Vector3 to) { }
	}
}
