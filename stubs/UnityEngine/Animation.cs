// Stand-in for the Unity engine's animation (UnityEngine): legacy Animation states with layers,
// weights and wrap modes, and the Animator's played state.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// How a clip ends.
	/// </summary>
	public enum WrapMode
	{
		Default,
		Once,
		Loop
	}

	/// <summary>
	/// One clip's state; each clip is 1 s long.
	/// </summary>
	public class AnimationState
	{
		public int layer;
		public WrapMode wrapMode;
		public float weight;
		public float normalizedTime;
		public float length = 1f;

		internal AnimationState copy()
		{
			return (AnimationState)MemberwiseClone();
		}
	}

	/// <summary>
	/// Legacy animation: a state per clip name, made on first use; a state plays while its
	/// weight is above 0.
	/// </summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
				{
					states[name] = s = new AnimationState();
				}
				return s;
			}
		}

		/// <summary>
		/// Plays the clip at full weight and stops the others on its layer.
		/// </summary>
		public bool Play(string animation)
		{
			AnimationState played = this[animation];
			foreach (AnimationState s in states.Values)
			{
				if (s != played && s.layer == played.layer)
				{
					stop(s);
				}
			}
			played.weight = 1f;
			return true;
		}

		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			this[animation].weight = targetWeight;
		}

		public void Stop(string name)
		{
			stop(this[name]);
		}

		public bool IsPlaying(string name)
		{
			return this[name].weight > 0f;
		}

		/// <summary>
		/// Puts the playing states of the layer at the time of the first of them.
		/// </summary>
		public void SyncLayer(int layer)
		{
			AnimationState lead = null;
			foreach (AnimationState s in states.Values)
			{
				if (s.layer == layer && s.weight > 0f)
				{
					lead = lead ?? s;
					s.normalizedTime = lead.normalizedTime;
				}
			}
		}

		static void stop(AnimationState s)
		{
			s.weight = 0f;
			s.normalizedTime = 0f;
		}

		/// <summary>
		/// A frame's time on the playing states; a Once state stops after one length.
		/// </summary>
		internal void advance(float dt)
		{
			foreach (AnimationState s in states.Values)
			{
				if (s.weight > 0f)
				{
					s.normalizedTime += dt / s.length;
					if (s.wrapMode == WrapMode.Once && s.normalizedTime >= 1f)
					{
						stop(s);
					}
				}
			}
		}

		internal override Component copy()
		{
			Animation a = (Animation)base.copy();
			a.states = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> s in states)
			{
				a.states[s.Key] = s.Value.copy();
			}
			return a;
		}
	}

	/// <summary>
	/// Mecanim's animator: it records the state it was last told to play.
	/// </summary>
	public class Animator : Behaviour
	{
		/// <summary>
		/// The state shown; the host reads it.
		/// </summary>
		public string state = "";

		public void Play(string stateName)
		{
			state = stateName;
		}
	}
}
