using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, like Unity's: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A game started at the splash scene with empty PlayerPrefs, driven by the example's commands.
public class Play
{
	public readonly StringWriter Out = new StringWriter();
	public readonly Host Host;

	public Play(params string[] prefs)
	{
		Host = new Host(Out, null);
		foreach (string p in prefs)
		{
			string[] kv = p.Split('=');
			PlayerPrefs.SetInt(kv[0], int.Parse(kv[1]));
		}
	}

	// Straight into scene n, with the splash scene's lasting objects, on week and day (1-based).
	public static Play At(int scene, int week = 1, int day = 1, params string[] prefs)
	{
		Play p = new Play(prefs);
		Settings s = Find<Settings>("_SETTINGS");
		p.Do("load " + scene);
		s.week = week - 1;
		s.day = day - 1;
		p.Do("wait 0.02");
		return p;
	}

	public Play Do(params string[] commands)
	{
		foreach (string c in commands)
			Host.Run(c);
		return this;
	}

	// The screen print alone.
	public string Screen()
	{
		Out.GetStringBuilder().Clear();
		Host.Run("screen");
		return Out.ToString();
	}

	public static T Find<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static int Scene { get { return Application.loadedLevel; } }
}
