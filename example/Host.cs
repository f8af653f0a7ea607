// The host's part of the engine: starts the game at scene 0, takes the player's commands (keys,
// clicks, swipes, time) and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Engine.Output is pointed at this same writer, so Debug.Log lines appear in order with the
	/// command replies.
	/// </summary>
	private readonly TextWriter output;

	/// <summary>
	/// Engine.Reset must come first, as it clears objects, in-memory PlayerPrefs, input and time;
	/// the writer and scene builder are set before LoadScene(0), so scene 0 prints here and is
	/// built by Scenes.Build.
	/// </summary>
	public Host(TextWriter output, string prefsFile)
	{
		this.output = output;
		Engine.Reset();
		Engine.Output = output;
		Engine.SceneBuilder = Scenes.Build;
		if (prefsFile != null)
			PlayerPrefs.UseFile(prefsFile);
		UnityEngine.Random.seed = 1;
		Engine.LoadScene(0);
	}

	public bool Quit { get { return Engine.QuitRequested; } }

	public void Wait(float seconds)
	{
		// Seconds are rounded to whole frames at 60 frames a second: 0.5 gives 30 frames, and 0.01
		// gives round(0.6) = 1 frame.
		int frames = (int)Math.Round(seconds / Engine.FrameTime);
		for (int i = 0; i < frames && !Quit; i++)
			Engine.Frame();
	}

	// Runs one command; false when the game is over.
	public bool Run(string line)
	{
		// Runs of spaces are dropped, so a blank line runs no frame and returns true.
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		string arg = words.Length > 1 ? string.Join(" ", words, 1, words.Length - 1) : null;
		switch (words[0])
		{
			case "wait":
				Wait(arg == null ? 1f : float.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "press":
				// The key name is matched ignoring case; the key is down for one frame and up on
				// the next.
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), arg, true);
				Input.SetKey(key, true);
				Engine.Frame();
				Input.SetKey(key, false);
				Engine.Frame();
				break;
			case "click":
				Click(words);
				break;
			case "swipe":
			case "tap":
				// A tap passes "tap" itself, while a swipe passes its argument as the direction.
				Swipe(words[0] == "tap" ? "tap" : arg);
				break;
			case "screen":
				Screen();
				break;
			case "load":
				// LoadLevel only queues the scene; the frame after it loads the scene at its end.
				Application.LoadLevel(int.Parse(arg));
				Engine.Frame();
				break;
			case "quit":
				return false;
			default:
				output.WriteLine("unknown command: " + words[0]);
				break;
		}
		// Any frame run above may have called Application.Quit.
		if (Quit)
			output.WriteLine("the game quit");
		return !Quit;
	}

	// "click NAME [N]": the N-th button of the last pass with that style, text or texture name. A
	// name that ends in a number ("Day 1") is taken whole when a button has it.
	private void Click(string[] words)
	{
		string whole = string.Join(" ", words, 1, words.Length - 1);
		int n;
		// "click Day 1" clicks a button named "Day 1" when one exists, else the first "Day";
		// "click buttonok 2" clicks the second buttonok.
		if (words.Length > 2 && Find(whole, 1) == null && int.TryParse(words[words.Length - 1], out n))
			whole = string.Join(" ", words, 1, words.Length - 2);
		else
			n = 1;
		GUI.Drawn d = Find(whole, n);
		if (d == null)
		{
			output.WriteLine("no button " + whole);
			return;
		}
		GUI.Click(d.rect.center);
		Engine.Frame();
	}

	private static GUI.Drawn Find(string name, int n)
	{
		// Counts on-screen buttons in draw order whose style or text equals the name. An n of zero
		// or less never reaches zero, so the method returns null.
		foreach (GUI.Drawn d in GUI.LastPass)
			if (d.button && OnScreen(d) && (d.style == name || d.text == name) && --n == 0)
				return d;
		return null;
	}

	private static bool OnScreen(GUI.Drawn d)
	{
		Vector2 c = d.rect.center;
		// Bounds are inclusive: at 1920 by 1080, a centre of (1920, 0) counts and (-1, 0) does
		// not.
		return c.x >= 0 && c.x <= UnityEngine.Screen.width && c.y >= 0 && c.y <= UnityEngine.Screen.height;
	}

	// One finger, left of the shelf: down, then moved 100 px or lifted.
	private void Swipe(string how)
	{
		// Starts at the screen centre, (960, 540) by default; the second frame either ends a tap
		// in place or moves the finger by 100 px.
		Vector2 start = new Vector2(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f);
		Vector2 move;
		switch (how)
		{
			case "up": move = new Vector2(0, 100); break;
			case "down": move = new Vector2(0, -100); break;
			case "left": move = new Vector2(-100, 0); break;
			case "right": move = new Vector2(100, 0); break;
			case "tap": move = new Vector2(0, 0); break;
			// A missing or unknown direction prints the usage line and runs no frame.
			default: output.WriteLine("swipe up, down, left or right"); return;
		}
		Input.touches = new[] { new Touch { fingerId = 0, position = start, phase = TouchPhase.Began } };
		Engine.Frame();
		Input.touches = new[] { new Touch { fingerId = 0, position = start + move, phase = how == "tap" ? TouchPhase.Ended : TouchPhase.Moved } };
		Engine.Frame();
	}

	private void Screen()
	{
		output.WriteLine("-- screen, scene " + Application.loadedLevel);
		foreach (GUI.Drawn d in GUI.LastPass.FindAll(OnScreen))
		{
			if (d.button)
				output.WriteLine("button " + d.style + (d.text != "" ? " \"" + d.text + "\"" : ""));
			else if (d.text != "")
				output.WriteLine("label \"" + d.text.Replace("\n", " ") + "\"");
		}
		List<string> shown = new List<string>();
		// An object with two enabled renderers is listed twice.
		foreach (GameObject go in Engine.Objects)
			if (go.activeSelf)
				foreach (Component c in go.GetComponents(typeof(Renderer)))
					if (((Renderer)c).enabled)
					{
						SpriteRenderer sr = c as SpriteRenderer;
						shown.Add(sr != null && sr.sprite != null ? go.name + ": " + sr.sprite.name : go.name);
					}
		output.WriteLine("shown: " + string.Join(", ", shown));
		output.WriteLine("sounds: " + string.Join(", ", Engine.Sounds));
		// Emptied so that each print lists only the sounds played since the previous print.
		Engine.Sounds.Clear();
	}
}
