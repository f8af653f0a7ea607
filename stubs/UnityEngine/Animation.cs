// Stand-in for the Unity engine (not Unity itself): legacy Animation clips that advance with time
// and send their events, and the Animator with its parameters and a controller the host gives it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent evt)
		{
			events.Add(evt);
		}
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float time;
		public float speed = 1f;
		public bool enabled;
		internal bool fresh;

		public float normalizedTime
		{
			get { return time / clip.length; }
			set { time = value * clip.length; }
		}
	}

	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true;

		public void AddClip(AnimationClip clip, string newName)
		{
			clip.name = newName;
			states[newName] = new AnimationState { name = newName, clip = clip };
		}

		// A clip the scene did not add is made on first use: one second, no events.
		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					AddClip(new AnimationClip(), name);
				return states[name];
			}
		}

		public bool IsPlaying(string name)
		{
			return states.ContainsKey(name) && states[name].enabled;
		}

		public bool Play()
		{
			if (clip == null)
				return false;
			if (!states.ContainsKey(clip.name ?? ""))
				AddClip(clip, clip.name ?? "clip");
			return Play(clip.name);
		}

		// Stops the others; one already playing is not rewound.
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			foreach (AnimationState s in states.Values)
				if (s != state && s.enabled)
				{
					s.enabled = false;
					s.time = 0f;
				}
			if (!state.enabled)
			{
				state.enabled = true;
				state.fresh = true;
			}
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values)
			{
				s.enabled = false;
				s.time = 0f;
			}
		}

		// Moves every playing clip by dt times its speed and sends the events it crosses.
		internal void Advance(float dt)
		{
			foreach (AnimationState s in new List<AnimationState>(states.Values))
			{
				if (!s.enabled)
					continue;
				float from = s.time, to = s.time + dt * s.speed;
				bool first = s.fresh;
				s.fresh = false;
				bool forward = s.speed >= 0f;
				bool ended = forward ? to >= s.clip.length : to <= 0f;
				to = Mathf.Clamp(to, 0f, s.clip.length);
				s.time = to;
				if (ended)
				{
					s.enabled = false;
					s.time = 0f;
				}
				foreach (AnimationEvent e in s.clip.events.ToArray())
				{
					bool crossed = forward ? (e.time > from && e.time <= to) : (e.time < from && e.time >= to);
					if (crossed || (first && e.time == from))
						gameObject.SendMessage(e.functionName);
				}
			}
		}
	}

	// The controller of an Animator: states with the events sent on entering them, and the
	// transitions between them on the parameters' values. The host builds it.
	public class RuntimeAnimatorController : Object
	{
		private class Link
		{
			public string from, to;
			public Func<Animator, bool> when;
		}

		private readonly Dictionary<string, string[]> states = new Dictionary<string, string[]>();
		private readonly List<Link> transitions = new List<Link>();
		private string entry;

		public RuntimeAnimatorController State(string name, params string[] events)
		{
			if (entry == null)
				entry = name;
			states[name] = events;
			return this;
		}

		// from null: from any other state.
		public RuntimeAnimatorController Transition(string from, string to, Func<Animator, bool> when)
		{
			transitions.Add(new Link { from = from, to = to, when = when });
			return this;
		}

		internal void Tick(Animator animator)
		{
			if (animator.state == null)
			{
				Enter(animator, entry);
				return;
			}
			foreach (Link t in transitions)
				if ((t.from == animator.state || (t.from == null && t.to != animator.state)) && t.when(animator))
				{
					Enter(animator, t.to);
					return;
				}
		}

		private void Enter(Animator animator, string state)
		{
			animator.state = state;
			// "Event?Bool" is sent only while that bool parameter is true.
			foreach (string e in states[state])
			{
				string[] parts = e.Split('?');
				if (parts.Length == 1 || animator.GetBool(parts[1]))
					animator.gameObject.SendMessage(parts[0]);
			}
		}
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		private readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public RuntimeAnimatorController runtimeAnimatorController;
		internal string state;

		public float GetFloat(string name)
		{
			float v;
			return floats.TryGetValue(name, out v) ? v : 0f;
		}

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}

		public bool GetBool(string name)
		{
			bool v;
			return bools.TryGetValue(name, out v) && v;
		}

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public int GetInteger(string name)
		{
			int v;
			return ints.TryGetValue(name, out v) ? v : 0;
		}

		public void SetInteger(string name, int value)
		{
			ints[name] = value;
		}
	}
}
