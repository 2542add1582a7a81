using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host: registers the scenes, loads the first and plays one typed command a line, running
/// frames of Engine.frameStep seconds, at least one after each command.
/// </summary>
public static class Host
{
	static readonly string[] sceneNames = { "MainMenu", "CarSelection", "LevelSelection", "GamePlay" };

	public static void Start()
	{
		Engine.platform = RuntimePlatform.WindowsEditor;
		Engine.Begin((sceneNames[0], Scenes.MainMenu), (sceneNames[1], Scenes.CarSelection), (sceneNames[2], Scenes.LevelSelection), (sceneNames[3], Scenes.GamePlay));
		Engine.Step();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		try
		{
			frames = Do(line, words);
		}
		catch (Exception e) when (e is NullReferenceException || e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Console.WriteLine("cannot do \"" + line + "\": " + e.Message);
		}
		// A scene loaded by the last frame gets one more, so that it has started.
		bool loaded = false;
		for (int i = 0; i < frames && !Engine.quit; i++)
		{
			loaded = Engine.Step();
		}
		if (loaded)
		{
			Engine.Step();
		}
	}

	static int Do(string line, string[] words)
	{
		int frames = 1;
		switch (words.Length == 0 ? "" : words[0])
		{
			case "click":
				Button button = Find(words[1])?.GetComponent<Button>();
				if (button != null && button.gameObject.activeInHierarchy && button.enabled && button.interactable)
				{
					button.onClick.Invoke();
				}
				else
				{
					Console.WriteLine("no button " + words[1] + " to press");
				}
				break;
			case "key":
				Engine.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
				break;
			case "wait":
				frames = Math.Max(1, (int)Math.Round(Number(words[1]) / Engine.frameStep));
				break;
			case "enter":
			case "leave":
				Find(words[1]).SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Who(words, 2).GetComponent<Collider>());
				break;
			case "bump":
				Find(words[1]).SendMessage("OnCollisionExit", new Collision(Who(words, 2)));
				break;
			case "drag":
				frames = Drag(new Vector3(Number(words[1]), Number(words[2]), 0), new Vector3(Number(words[3]), Number(words[4]), 0));
				break;
			case "show":
				Console.WriteLine(sceneNames[Application.loadedLevel]);
				foreach (GameObject root in Children(null))
				{
					Show(root, "  ");
				}
				if (iTween.cameraFade)
				{
					Console.WriteLine("camera fade " + iTween.cameraFadeAmount.ToString("0.00", CultureInfo.InvariantCulture));
				}
				break;
			case "where":
				Where(Find(words[1]));
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
		return frames;
	}

	/// <summary>
	/// The object named so, active in the hierarchy, else any of that name, else null.
	/// </summary>
	public static GameObject Find(string name)
	{
		return Engine.sceneObjects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();
	}

	static GameObject Who(string[] words, int index)
	{
		return words.Length > index ? Find(words[index]) : GameObject.FindGameObjectWithTag("Player");
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Presses the left mouse button at the start, moves it to the end over ten frames and lets
	/// go there; mouse positions count from the bottom left, as Input.mousePosition does.
	/// </summary>
	static int Drag(Vector3 start, Vector3 end)
	{
		for (int i = 0; i <= 10; i++)
		{
			Engine.mousePosition = Vector3.Lerp(start, end, i / 10f);
			Engine.mouseDown = i == 0;
			Engine.mouseHeld = true;
			Engine.Step();
		}
		Engine.mouseUp = true;
		return 1;
	}

	static GameObject[] Children(GameObject parent)
	{
		return Engine.sceneObjects.Where(o => o.transform.parent == parent?.transform && o.activeInHierarchy).ToArray();
	}

	static void Show(GameObject gameObject, string indent)
	{
		string line = indent + gameObject.name;
		Text text = gameObject.GetComponent<Text>();
		MeshRenderer renderer = gameObject.GetComponent<MeshRenderer>();
		Button button = gameObject.GetComponent<Button>();
		if (text != null)
		{
			line += ": \"" + text.text + "\"";
		}
		if (renderer != null)
		{
			line += " [" + renderer.material?.name + "]";
		}
		if (button != null && !button.interactable)
		{
			line += " (not interactable)";
		}
		Console.WriteLine(line);
		foreach (GameObject child in Children(gameObject))
		{
			Show(child, indent + "  ");
		}
	}

	static void Where(GameObject gameObject)
	{
		Console.WriteLine(gameObject.name + " at " + Format(gameObject.transform.position) + " rotation " + Format(gameObject.transform.eulerAngles) + (gameObject.activeInHierarchy ? "" : " (inactive)"));
		foreach (Component component in gameObject.GetComponents<Component>())
		{
			string line = "  " + component.GetType().Name;
			if (component is Behaviour behaviour)
			{
				line += behaviour.enabled ? " enabled" : " disabled";
			}
			if (component is AudioSource source)
			{
				line += source.isPlaying ? ", playing" : ", not playing";
			}
			if (component is Camera camera)
			{
				line += ", size " + camera.orthographicSize.ToString(CultureInfo.InvariantCulture);
			}
			Console.WriteLine(line);
		}
	}

	static string Format(Vector3 v)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", v.x, v.y, v.z);
	}
}
