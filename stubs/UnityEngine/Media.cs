// Stand-in for the Unity engine (not Unity's code): sound (logged, not heard), animation clocks,
// a plain rigid body and the attributes that the scripts carry.
using System;

namespace UnityEngine
{
	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Debug.Log ("PlayClipAtPoint " + clip.name);
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public float time;
	}

	// Plays its one clip; EngineHost runs the playing state's time until the clip's length.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		readonly AnimationState state = new AnimationState ();
		bool playing;

		public bool Play ()
		{
			state.time = 0f;
			playing = true;
			return true;
		}

		public bool IsPlaying (string name)
		{
			return playing && clip.name == name;
		}

		public AnimationState this [string name] {
			get { return clip.name == name ? state : null; }
		}

		internal void Advance (float deltaTime)
		{
			if (playing) {
				state.time = Math.Min (state.time + deltaTime, clip.length);
				playing = state.time < clip.length;
			}
		}
	}

	// A body of mass 1 without gravity; EngineHost moves it by its velocity unless it is kinematic.
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;

		// A force acts for one 0.02 s physics step.
		public void AddForce (Vector3 force)
		{
			if (!isKinematic) {
				velocity = velocity + force * 0.02f;
			}
		}
	}

	public struct RaycastHit
	{
	}

	public struct Ray
	{
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent (Type requiredComponent)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
