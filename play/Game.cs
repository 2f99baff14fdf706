// The start: plays the Unity player's part for the scripts. It makes the scenes in build order,
// then takes typed commands that stand for taps, GUI buttons, a cube landing, the back key and time.
using System;
using System.Globalization;
using UnityEngine;

public static class Game
{
	/// <summary>
	/// The stub AudioSource prints only a clip's name, so these clips are names alone, shared by
	/// every button that Button makes.
	/// </summary>
	static readonly AudioClip hover = new AudioClip { name = "hover" }, beep = new AudioClip { name = "beep" };
	/// <summary>
	/// Look prints a renderer's material name, so "red" or "green" is what a test reads off an
	/// options cube.
	/// </summary>
	static readonly Material red = new Material { name = "red" }, green = new Material { name = "green" };
	/// <summary>
	/// One star object is handed to every cube that can burst, and tests look for
	/// "Bluestars(Clone)". It is never put in Host.objects, so GameObject.Find cannot reach it.
	/// </summary>
	static readonly GameObject stars = new GameObject("Bluestars");

	static void Main()
	{
		Start();
		// Reads one command per line until input ends or Command returns false after a quit.
		for (string line; (line = Console.ReadLine()) != null && Command(line);)
		{
		}
	}

	public static void Start()
	{
		// The list order is the build index used by LoadLevel. Clearing it first lets the tests
		// call Start again without doubling the scenes.
		Host.scenes.Clear();
		Host.scenes.Add(("scene0", () =>
		{
			GameObject controller = Host.Add("gamecontroller");
			controller.AddComponent<AudioSource>();
			gamecontroller gc = controller.AddComponent<gamecontroller>();
			gc.xplodeAudio = new AudioClip { name = "xplode" };
			gc.collideAudio = new AudioClip { name = "collide" };
			// Only the last cube, the continue cube, is handed BackText. The tap test expects both
			// to be hidden afterwards.
			Menu("BlueMenuContinue").BackText = Cube("BackText");
		}));
		Host.scenes.Add(("scene1", () =>
		{
			Menu("BlueMenuPlay", "BlueMenuOptions", "BlueMenuAbout");
			// The empty target goes with QuitButton, and clicking this button prints "quit".
			Button("Quit", "").QuitButton = true;
			Host.Add("Share").AddComponent<facebookButton>();
		}));
		Host.scenes.Add(("scene2", () =>
		{
			// All three options buttons share both cubes, so any of them can recolour either cube.
			GameObject sound = Cube("SoundCube"), vibration = Cube("VibrationCube");
			foreach (string name in new[] { "BlueMenuSound", "BlueMenuVibration", "BackOptions" })
			{
				Optionsbutton button = Cube(name).AddComponent<Optionsbutton>();
				button.soundCube = sound;
				button.vibrationCube = vibration;
				button.redCubeMaterial = red;
				button.greenCubeMaterial = green;
			}
		}));
		Host.scenes.Add(("scene3", () => Menu("MenuCubeProduct", "MenuCubeCompany", "BackAbout")));
		Host.scenes.Add(("scene4", () =>
		{
			Host.Add("Home").AddComponent<HomeButton>();
			Host.Add("Share").AddComponent<facebookButton>();
		}));
		Host.scenes.Add(("scene5", () => Host.Add("Home").AddComponent<HomeButton>()));
		Host.scenes.Add(("scene6", () => Menu("BlueMenuEasy", "BlueMenuMedium", "BlueMenuExpert", "BackMode")));
		Host.scenes.Add(("scene7", () =>
		{
			gamecontroller gc = gamecontroller.getInstance();
			for (int level = 1; level <= 20; level++)
			{
				// Each mode covers 20 level names. For example, mode 2, level 1 and a levelOffset
				// of 2 give 8 + 20 + 1 + 2, which names scene31.
				Button("Level" + level, "scene" + (8 + (gc.currentMode - 1) * 20 + level + gc.levelOffset));
			}
		}));
		Host.scenes.Add(("LevelComplete", () =>
		{
			GUIText text = Host.Add("Text").AddComponent<GUIText>();
			GameObject next = Host.Add("Next");
			GUITexture nextTexture = next.AddComponent<GUITexture>();
			next.AddComponent<NextButton>();
			LevelComplete result = Host.Add("LevelComplete").AddComponent<LevelComplete>();
			result.text = text;
			result.nextTexture = nextTexture;
			Host.Add("Replay").AddComponent<ReplayButton>();
			Host.Add("Home").AddComponent<HomeButton>();
			Host.Add("Share").AddComponent<facebookButton>();
			toolbar bar = Host.Add("Toolbar").AddComponent<toolbar>();
			bar.mainMenu = new Texture2D { name = "mainMenu" };
			bar.replay = new Texture2D { name = "replay" };
			bar.next = new Texture2D { name = "next" };
		}));
		// Sixty level scenes, 20 for each of three modes, follow LevelComplete at index 8. scene8
		// to scene10 do not exist, so sceneN sits at build index N − 2, and scene11 is index 9.
		for (int scene = 11; scene <= 70; scene++)
		{
			Host.scenes.Add(("scene" + scene, () =>
			{
				Host.Add("Base Plain");
				for (int i = 1; i <= 5; i++)
				{
					Cube("RedCube" + i).AddComponent<RedCube>();
				}
				Cube("GreenCube").AddComponent<GreenCube>();
				for (int i = 1; i <= 3; i++)
				{
					Cube("BlueCube" + i).AddComponent<DestroyObject>().Bluestars = stars;
				}
				Host.Add("BottomToolBar").AddComponent<BottomToolBar>();
			}));
		}
		// Opens build index 0 and plays one frame, so scene0's Start methods have run before the
		// first command.
		Host.Start();
	}

	// one command, one frame; false when the game is over
	public static bool Command(string line)
	{
		// Splits only at the first space, so labels with spaces such as "press Main Menu" stay
		// whole.
		string[] words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
				// Down and up go in the same frame, so a click is one frame.
				Send(name, null, "OnMouseDown", "OnMouseUp");
				break;
			case "hover":
				Send(name, null, "OnMouseEnter");
				break;
			case "fall":
				// The collision always names the ground. If the scene has no "Base Plain", its
				// gameObject is null.
				Send(name, new Collision { gameObject = GameObject.Find("Base Plain") }, "OnCollisionEnter");
				break;
			case "press":
				// The pressed label and the key last for one frame only, because Frame clears both
				// at its end.
				Host.pressed = name;
				Host.Frame();
				break;
			case "back":
				Host.key = KeyCode.Escape;
				Host.Frame();
				break;
			case "wait":
				// Seconds are turned into frames of 0.1 s, so "wait 1.8" plays 18 frames. A
				// missing or non-numeric count throws FormatException. The loop stops early once
				// the game quits.
				for (int i = (int)Math.Round(double.Parse(name, CultureInfo.InvariantCulture) / Time.deltaTime); i > 0 && !Host.quit; i--)
				{
					Host.Frame();
				}
				break;
			case "look":
				// The frame runs first so that the button list holds this frame's OnGUI calls.
				Host.Frame();
				Look();
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("commands: click NAME, hover NAME, press LABEL, fall NAME, back, wait SECONDS, look, quit");
				break;
		}
		return !Host.quit;
	}

	static void Send(string name, object value, params string[] messages)
	{
		// The messages are sent as the frame's input, after Start and before Update.
		Host.Frame(() =>
		{
			GameObject target = GameObject.Find(name);
			if (target == null)
			{
				Console.WriteLine("no " + name + " here");
				return;
			}
			foreach (string message in messages)
			{
				target.SendMessage(message, value);
			}
		});
	}

	static void Look()
	{
		foreach (GameObject o in Host.objects)
		{
			GUIText text = o.GetComponent<GUIText>();
			Renderer renderer = o.renderer;
			// Each line shows the name, then any GUI text in quotes with its colour, "hidden" if
			// the renderer or GUITexture is disabled, and the material name if one is set.
			Console.WriteLine(o.name
				+ (text != null ? " \"" + text.text + "\" " + text.material.color : "")
				+ (renderer?.enabled == false || o.GetComponent<GUITexture>()?.enabled == false ? " hidden" : "")
				+ (renderer?.material != null ? " " + renderer.material.name : ""));
		}
		Console.WriteLine("buttons: " + string.Join(", ", Host.buttons));
	}

	/// <summary>
	/// Every cube gets a Renderer so that Look can report it as hidden or by its material.
	/// </summary>
	static GameObject Cube(string name)
	{
		GameObject cube = Host.Add(name);
		cube.AddComponent<Renderer>();
		return cube;
	}

	// menu cubes; the last one is handed back
	static BlueCubeContinue Menu(params string[] names)
	{
		BlueCubeContinue cube = null;
		foreach (string name in names)
		{
			cube = Cube(name).AddComponent<BlueCubeContinue>();
			cube.Bluestars = stars;
		}
		return cube;
	}

	/// <summary>
	/// A levelToLoad of "" is passed for the quit button.
	/// </summary>
	static FirstScreen Button(string name, string levelToLoad)
	{
		GameObject button = Cube(name);
		button.AddComponent<AudioSource>();
		FirstScreen screen = button.AddComponent<FirstScreen>();
		screen.levelToLoad = levelToLoad;
		screen.soundhover = hover;
		screen.beep = beep;
		return screen;
	}
}
