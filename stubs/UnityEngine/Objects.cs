// Stand-in for the Unity engine (not Unity): its objects and components, with only the members that
// the scripts call, doing for them what the engine does. Host.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Unlike Unity, which copies the whole original with its components, this stub makes a
			// new empty object that only takes the name and placement.
			GameObject copy = Host.Add(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// Unity also destroys components, but here anything that is not a GameObject throws
			// InvalidCastException.
			Host.destroyed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Host.objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Host.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToList())
			{
				// Unity's SendMessage reports an error when no component has the method, but here
				// such a message does nothing.
				Host.Call(component, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Step(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Material : Object
	{
		public Color color;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Material material = new Material();
	}

	public class GUITexture : Behaviour
	{
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		// the clips are blank, so none is still playing
		public bool isPlaying { get { return false; } }

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public record struct Vector3(float x, float y, float z);

	public struct Quaternion
	{
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
	}

	public enum KeyCode
	{
		Escape
	}
}
