// Stand-in for the Unity engine (not Unity itself): PlayerPrefs, sound, renderers, camera,
// particles and the named placeholders for art.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		private static string file;

		// Keeps the prefs in this file from now on, starting from what it holds.
		public static void UseFile(string path)
		{
			file = path;
			ints.Clear();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.LastIndexOf('=');
					int v;
					if (eq > 0 && int.TryParse(line.Substring(eq + 1), out v))
						ints[line.Substring(0, eq)] = v;
				}
		}

		internal static void Clear()
		{
			file = null;
			ints.Clear();
		}

		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return ints.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			if (file == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in ints)
				lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(string name) : base(name) { }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	// Remembers what it played, in Engine.Sounds.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;

		private string Sound { get { return clip != null ? clip.name : gameObject.name; } }

		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null)
				Heard(clip.name);
		}

		public void Play()
		{
			Heard(Sound);
		}

		// Only a sound that is heard is remembered.
		private static void Heard(string sound)
		{
			if (AudioListener.volume > 0f)
				Engine.Sounds.Add(sound);
		}

		/// <summary>
		/// The delay is ignored and the sound is recorded at once, whereas Unity starts the clip
		/// that many samples later.
		/// </summary>
		public void Play(ulong delay)
		{
			Play();
		}

		/// <summary>
		/// Empty, so Stop and Pause change nothing here, whereas Unity halts the playing source.
		/// </summary>
		public void Stop()
		{
		}

		public void Pause()
		{
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
	}
}
