// Stand-in for the Unity engine's built-in components (not Unity): GUI textures and texts, camera,
// audio, animator, rigidbody and collider, with only the members the game's scripts use. Nothing
// is drawn or heard: audio prints one line a sound, and the example host prints the GUI.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold }

	/// <summary>A flat image placed in viewport units by its transform and sized in pixels by
	/// pixelInset; the transform's z orders the images.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>The viewport position times the screen size plus the inset, widened by
		/// localScale times the screen size around that position.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y,
				w + pixelInset.width, h + pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public FontStyle fontStyle;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera in the scene.</summary>
		public static Camera main
		{
			get { return Engine.Live().Select(g => g.camera).FirstOrDefault(c => c != null && c.enabled); }
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>Plays its clip; a play or stop that can be heard prints "audio: play CLIP" or
	/// "audio: stop CLIP".</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		bool playing;

		public void Play()
		{
			playing = true;
			if (clip != null && AudioListener.volume > 0) Console.WriteLine("audio: play " + clip.name);
		}

		public void Stop()
		{
			if (playing && clip != null && AudioListener.volume > 0) Console.WriteLine("audio: stop " + clip.name);
			playing = false;
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	/// <summary>Holds one current state. Setting a bool parameter true moves it to the state that
	/// the scene gives for that parameter, at once.</summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, string> states = new Dictionary<string, string>();
		int current;

		public void SetBool(string name, bool value)
		{
			string state;
			if (value && states.TryGetValue(name, out state)) current = StringToHash(state);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { nameHash = current };
		}

		public static int StringToHash(string name)
		{
			unchecked
			{
				int hash = (int)2166136261;
				foreach (char c in name) hash = (hash ^ c) * 16777619;
				return hash;
			}
		}

		internal override Component Duplicate()
		{
			Animator copy = (Animator)base.Duplicate();
			copy.states = new Dictionary<string, string>(states);
			return copy;
		}
	}

	/// <summary>A body that the engine moves each frame by its velocity, pulled down by gravity
	/// unless it is kinematic.</summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1f;
		public Vector3 velocity;
		internal readonly HashSet<Collider> touched = new HashSet<Collider>();

		/// <summary>The engine's default force mode: the force acts for one physics step.</summary>
		public void AddForce(Vector3 force) { velocity += force * (Time.fixedDeltaTime / mass); }

		internal override Component Duplicate()
		{
			Rigidbody copy = new Rigidbody { isKinematic = isKinematic, mass = mass, velocity = velocity };
			return copy;
		}
	}

	/// <summary>A box of the given size around the object's position, not turned with it.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class ParticleSystem : Component
	{
	}
}
