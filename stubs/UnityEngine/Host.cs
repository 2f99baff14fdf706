// Stand-in for the Unity player's own part (not Unity's API): the scenes in build order, the frame,
// and the input of the frame. play/ and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static List<(string name, Action build)> scenes = new List<(string, Action)>();
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> buttons = new List<string>();
		public static string pressed;
		public static KeyCode? key;
		public static bool quit;
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static int loading = -1;
		static List<(MonoBehaviour owner, IEnumerator routine, int wake)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
		static int frame;

		// opens the first scene and plays one frame
		public static void Start()
		{
			objects.Clear();
			coroutines.Clear();
			loading = -1;
			quit = false;
			Application.loadedLevel = 0;
			Open(0);
			Frame();
		}

		public static GameObject Add(string name)
		{
			GameObject o = new GameObject(name);
			objects.Add(o);
			return o;
		}

		// one frame: Start of new behaviours, the input, Update, coroutines, OnGUI, then the
		// frame's destroys and level load
		public static void Frame(Action input = null)
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			input?.Invoke();
			foreach (MonoBehaviour b in Behaviours())
			{
				Call(b, "Update");
			}
			foreach (var c in coroutines.ToList())
			{
				bool live = objects.Contains(c.owner.gameObject);
				if (!live || c.wake <= frame)
				{
					coroutines.Remove(c);
					if (live)
					{
						Step(c.owner, c.routine);
					}
				}
			}
			buttons.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				Call(b, "OnGUI");
			}
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (loading >= 0)
			{
				objects.RemoveAll(o => !o.kept);
				Application.loadedLevel = loading;
				loading = -1;
				Open(Application.loadedLevel);
				foreach (GameObject o in objects.ToList())
				{
					o.SendMessage("OnLevelWasLoaded", Application.loadedLevel);
				}
			}
			pressed = null;
			key = null;
			frame++;
		}

		static void Open(int index)
		{
			int before = objects.Count;
			scenes[index].build();
			Console.WriteLine(scenes[index].name + ": " + string.Join(", ", objects.Skip(before).Select(o => o.name)));
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		// runs a coroutine to its next yield; a WaitForSeconds resumes it after that much game time
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				// Waits are whole 0.1 s frames: WaitForSeconds(1) resumes 10 frames later, while
				// Unity waits on elapsed time.
				coroutines.Add((owner, routine, frame + (wait == null ? 1 : (int)Math.Round(wait.seconds / Time.deltaTime))));
			}
		}

		internal static void Call(object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(target, args.Take(m.GetParameters().Length).ToArray());
		}
	}
}
