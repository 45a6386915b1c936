// Stands in for Unity's player: builds the scenes "splash" and "viewer" as Unity's scenes held them,
// runs the frames and feeds the input read from standard input, one command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	static void Main()
	{
		// Load calls this to fill the scene, so it is set first; a script's LoadLevel reaches it
		// at the end of that frame.
		Host.BuildScene = BuildScene;
		Host.Load("splash");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Text after '#' is dropped, and a blank line gives no words, which Run ignores.
			Run(line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
	}

	static void BuildScene(string name)
	{
		if (name == "splash")
		{
			Add("splash", typeof(splash));
			Add("boton", typeof(boton)).tag = "Respawn";
		}
		else if (name == "viewer")
		{
			Add("page1", typeof(StartChapter), typeof(PS), typeof(guitext));
			Add("transbar", typeof(commondata), typeof(transbar));
			Add("info", typeof(commondata));
			Add("first", typeof(commondata), typeof(first));
			Add("prev", typeof(commondata), typeof(prev));
			Add("next", typeof(commondata), typeof(next));
			Add("last", typeof(commondata), typeof(last));
		}
	}

	static GameObject Add(string name, params Type[] behaviours)
	{
		var gameObject = new GameObject(name);
		// Every object gets a GUITexture first, so show lists each one.
		gameObject.AddComponent(typeof(GUITexture));
		foreach (Type behaviour in behaviours)
		{
			gameObject.AddComponent(behaviour);
		}
		return gameObject;
	}

	static void Run(string[] words)
	{
		// A missing or malformed argument throws, and nothing here catches it, so the Player
		// stops.
		switch (words.FirstOrDefault())
		{
			case "screen":
				Screen.width = int.Parse(words[1]);
				Screen.height = int.Parse(words[2]);
				break;
			case "dpi":
				Screen.dpi = Number(words[1]);
				break;
			case "platform":
				Application.platform = words[1] == "android" ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
				break;
			case "wait":
				// Seconds become whole frames of 0.02 s: wait 7 runs 350 frames and wait 0.1 runs
				// 5.
				for (int frame = (int)Math.Round(Number(words[1]) / Host.FrameTime); frame > 0; frame--)
				{
					Host.Frame();
				}
				break;
			case "down":
			// A move keeps the button held, so it reads as a drag, not a new press.
			case "move":
				Mouse(true, words);
				break;
			case "up":
				Mouse(false, words);
				break;
			// Press and release fall on two frames, so GetMouseButtonUp is true on the second.
			case "click":
				Mouse(true, words);
				Mouse(false, words);
				break;
			case "touch":
				// Words come in fours (finger, phase in any case, x, y), all set in one frame; the
				// first touch also drives the mouse.
				Input.SetTouches(Enumerable.Range(0, (words.Length - 1) / 4).Select(i => new Touch
				{
					fingerId = int.Parse(words[1 + 4 * i]),
					phase = Enum.Parse<TouchPhase>(words[2 + 4 * i], true),
					position = new Vector2(Number(words[3 + 4 * i]), Number(words[4 + 4 * i]))
				}).ToArray());
				Host.Frame();
				break;
			case "key":
				Input.SetKeys(Enum.Parse<KeyCode>(words[1], true));
				Host.Frame();
				break;
			case "show":
				Show();
				break;
			case null:
				break;
			default:
				Console.Error.WriteLine("unknown command: " + string.Join(" ", words));
				break;
		}
	}

	static void Mouse(bool pressed, string[] words)
	{
		Input.SetMouse(pressed, new Vector2(Number(words[1]), Number(words[2])));
		Host.Frame();
	}

	static float Number(string word)
	{
		// Invariant culture, so 0.5 parses alike on any locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// A line for each object with a GUITexture, then one for each GUI call of the last frame.
	static void Show()
	{
		foreach (GUITexture texture in GameObject.All.Select(g => g.guiTexture).Where(t => t != null))
		{
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3:0.##}", texture.name,
				texture.texture == null ? "-" : texture.texture.name, texture.pixelInset, texture.color.a));
		}
		// Frame clears Calls before its messages, so only the last frame's calls show.
		GUI.Calls.ForEach(Console.WriteLine);
	}
}
