// Stand-in for the Unity engine (not Unity itself): the frame loop that Unity runs for the game's
// scripts, and the host's hand on it (scene builder, keys, clicks, output). Time, Application and
// Debug live here too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		public const float FixedStep = 0.02f;

		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frameCount;
		internal static int pendingLevel = -1;

		// Builds the objects of scene n; the host's part.
		public static Action<int> SceneBuilder;
		// Where Debug.Log and the host print.
		public static TextWriter Output = Console.Out;
		// Set by Application.Quit.
		public static bool QuitRequested;
		// Sounds played since the host last took them.
		public static readonly List<string> Sounds = new List<string>();

		// Back to nothing: no objects, empty PlayerPrefs in memory, time at zero.
		public static void Reset()
		{
			GameObject.all.Clear();
			coroutines.Clear();
			Sounds.Clear();
			PlayerPrefs.Clear();
			Input.Clear();
			GUI.skin = null;
			GUI.Clear();
			Time.Reset();
			AudioListener.volume = 1f;
			QuitRequested = false;
			pendingLevel = -1;
			frameCount = 0;
			Application.loadedLevel = 0;
		}

		public static IEnumerable<GameObject> Objects { get { return GameObject.all.ToArray(); } }

		// Loads scene n at once, as the end of a frame does after Application.LoadLevel(n).
		public static void LoadScene(int n)
		{
			foreach (GameObject go in GameObject.all.ToArray())
				if (!go.keep)
				{
					GameObject.all.Remove(go);
					coroutines.RemoveAll(c => c.owner.gameObject == go);
				}
			Application.loadedLevel = n;
			Output.WriteLine("scene " + n);
			if (SceneBuilder != null)
				SceneBuilder(n);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.activeSelf)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour mb && mb.enabled && go.activeSelf && GameObject.all.Contains(go))
							yield return mb;
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.started)
					mb.Call(method);
		}

		// Runs one frame of the game.
		public static void Frame()
		{
			frameCount++;
			float dt = FrameTime * Time.timeScale;
			Time.deltaTime = dt;
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.activeSelf && !go.begun)
				{
					go.begun = true;
					Animation a = go.GetComponent<Animation>();
					if (a != null && a.playAutomatically && a.clip != null)
						a.Play();
				}
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.started)
				{
					mb.started = true;
					mb.Call("Start");
				}
			Time.frameTime += dt;
			Time.inFixed = true;
			Time.deltaTime = FixedStep;
			while (Time.fixedTime + FixedStep <= Time.frameTime + 1e-5f)
			{
				Time.fixedTime += FixedStep;
				Each("FixedUpdate");
			}
			Time.inFixed = false;
			Time.deltaTime = dt;
			Each("Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (coroutines.Contains(c) && c.owner.gameObject.activeSelf && c.lastFrame < frameCount && c.resumeAt <= Time.frameTime + 1e-5f && !Step(c))
					coroutines.Remove(c);
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.activeSelf)
				{
					Animation a = go.GetComponent<Animation>();
					if (a != null && a.enabled)
						a.Advance(dt);
				}
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.activeSelf)
				{
					Animator a = go.GetComponent<Animator>();
					if (a != null && a.enabled && a.runtimeAnimatorController != null)
						a.runtimeAnimatorController.Tick(a);
				}
			// As in Unity, a click is an event of its own: a pass takes it, then the kept pass draws.
			if (GUI.ClickQueued)
				GuiPass();
			GuiPass();
			Input.EndFrame();
			if (pendingLevel >= 0)
			{
				int n = pendingLevel;
				pendingLevel = -1;
				LoadScene(n);
			}
		}

		// One OnGUI pass of every behaviour; the last one of a frame is kept for the print.
		static void GuiPass()
		{
			GUI.BeginPass();
			Each("OnGUI");
			GUI.EndPass();
		}

		// Runs a coroutine to its next yield; false once it has ended.
		internal static bool Step(Coroutine c)
		{
			c.lastFrame = frameCount;
			if (!c.routine.MoveNext())
				return false;
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			c.resumeAt = w != null ? Time.frameTime + w.seconds : 0f;
			return true;
		}
	}

	public static class Time
	{
		internal static float frameTime;
		internal static float fixedTime;
		internal static bool inFixed;

		public static float deltaTime { get; internal set; } = Engine.FrameTime;
		public static float timeScale = 1f;
		public static float time { get { return inFixed ? fixedTime : frameTime; } }

		internal static void Reset()
		{
			frameTime = fixedTime = 0f;
			inFixed = false;
			timeScale = 1f;
			deltaTime = Engine.FrameTime;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void Quit()
		{
			Engine.QuitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Output.WriteLine(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}
}
