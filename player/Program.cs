// The player: a console host that does Unity's part for the game. It builds the game's scenes from
// the scripts in src/ (Scenes.cs), reads a user's input one command a line, runs frames and prints
// what the screen shows after each command.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static TextWriter output;

	static void Main(string[] args) => Run(args, Console.In, Console.Out);

	/// <summary>One start of the game: scene 0 first, with PlayerPrefs in the named file.</summary>
	public static void Run(string[] args, TextReader input, TextWriter writer)
	{
		output = writer;
		Engine.Reset(writer, args.Length > 0 ? args[0] : "playerprefs.txt");
		Engine.SceneNames = Scenes.Names;
		Engine.Loader = Scenes.Build;
		Engine.LoadScene(0);
		Settle();
		string line;
		while (!Engine.Quit && (line = input.ReadLine()) != null)
		{
			if (line.Trim() == "")
				continue;
			output.WriteLine("> " + line.Trim());
			var words = line.Trim().Split(' ', 2);
			Command(words[0], words.Length > 1 ? words[1] : "");
			Settle();
		}
	}

	/// <summary>One more frame, so that what the command enabled has started, then the screen.</summary>
	static void Settle()
	{
		do
			Frame();
		while (Engine.Loaded && !Engine.Quit);
		Show();
	}

	static void Frame()
	{
		if (!Engine.Quit)
			Engine.Frame();
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Frame();
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

	static void Command(string verb, string rest)
	{
		var words = rest.Split(' ');
		switch (verb)
		{
			case "tap":
				Tap(Find(rest));
				break;
			case "click":
				Click(words[0], words.Length > 1 ? words[1] : null);
				break;
			case "slide":
				var target = Find(words[0]);
				var slider = target.GetComponent<Slider>();
				if (slider != null)
					slider.value = Number(words[1]);
				else
					target.GetComponent<Scrollbar>().value = Number(words[1]);
				if (Scenes.Wired.TryGetValue(target, out var wired))
					wired();
				Frame();
				break;
			case "swipe":
				Move(rest == "left" ? -200 : 200, 0);
				break;
			case "drag":
				Move(0, Number(rest));
				break;
			case "key":
				var key = Enum.Parse<KeyCode>(rest);
				// Held for three frames, as a finger holds a key, then released.
				for (int i = 0; i < 3; i++)
				{
					Input.held.Add(key);
					Frame();
				}
				Input.released.Add(key);
				Frame();
				break;
			case "gui":
				GUI.Pressed = rest;
				Frame();
				break;
			case "wait":
				Frames((int)Math.Round(Number(rest) * Time.frameRate));
				break;
			case "pause":
				foreach (var b in Engine.Live())
					Engine.Call(b, "OnApplicationPause", true);
				break;
			default:
				output.WriteLine("Unknown command " + verb);
				break;
		}
	}

	/// <summary>A touch on the object (none: on empty space), which is under the pointer meanwhile.</summary>
	static void Tap(GameObject touched)
	{
		var at = new Vector2(540, 960);
		Engine.Pointer = touched;
		Input.mousePosition = new Vector3(at.x, at.y, 0);
		if (touched && touched.activeInHierarchy)
			foreach (var b in touched.components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, "OnMouseDown");
		Input.current = new[] { new Touch { phase = TouchPhase.Began, position = at } };
		Input.held.Add(KeyCode.Mouse0);
		Frame();
		Input.current = new[] { new Touch { phase = TouchPhase.Ended, position = at } };
		Input.released.Add(KeyCode.Mouse0);
		Frame();
		Engine.Pointer = null;
	}

	/// <summary>What a UI button wired to this public method of a component on the object, or of
	/// the object itself, does.</summary>
	static void Click(string target, string argument)
	{
		var parts = target.Split('.');
		var found = Find(parts[0]);
		var method = found == null ? default : found.components.Cast<object>().Append(found)
			.SelectMany(t => t.GetType().GetMethods().Where(m => m.Name == parts[1] && m.GetParameters().Length == (argument == null ? 0 : 1))
			.Select(m => (t, m))).FirstOrDefault();
		if (method.m == null)
		{
			output.WriteLine("No button " + target);
			return;
		}
		Engine.Invoke(method.t, method.m, argument == null ? null
			: new[] { Convert.ChangeType(argument, method.m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) });
		Frame();
	}

	/// <summary>A touch that moves by (dx, dy) pixels over eight frames, then lifts.</summary>
	static void Move(float dx, float dy)
	{
		var at = new Vector2(540, 960);
		var step = new Vector2(dx / 8, dy / 8);
		Input.current = new[] { new Touch { phase = TouchPhase.Began, position = at } };
		Frame();
		for (int i = 0; i < 8; i++)
		{
			at = new Vector2(at.x + step.x, at.y + step.y);
			Input.current = new[] { new Touch { phase = TouchPhase.Moved, position = at, deltaPosition = step } };
			Frame();
		}
		Input.current = new[] { new Touch { phase = TouchPhase.Ended, position = at } };
		Frame();
	}

	/// <summary>Each shown Text (with its colour where it is not white), texture and slider, then
	/// the IMGUI labels and buttons drawn in the last frame.</summary>
	static void Show()
	{
		foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
			foreach (var c in o.components)
			{
				string shown = c is Text t && t.enabled ? t.text?.Replace("\n", " / ") + (t.color.Equals(Color.white) ? "" : " (" + t.color + ")")
					: c is GUITexture g && g.enabled ? "[" + g.texture?.name + "]"
					: c is Slider s ? s.value.ToString(CultureInfo.InvariantCulture)
					: c is Scrollbar b ? b.value.ToString(CultureInfo.InvariantCulture) : null;
				if (shown != null)
					output.WriteLine("  " + o.name + ": " + shown);
			}
		foreach (var drawn in GUI.Drawn)
			output.WriteLine("  " + drawn);
	}
}
