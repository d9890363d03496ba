/*
 * Stand-in for the Unity engine's rendering, animation and audio components. Nothing is drawn or
 * played: each keeps its state as data, and what a player would hear or see happen (a sound, an
 * animation trigger, particles) is written to the log.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Assets are blank placeholders that carry a name.</summary>
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public enum TextureFormat
	{
		RGB24 = 3
	}

	public class Texture2D : Texture
	{
		public int width, height;
		public bool captured;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>Stands for reading the screen into the texture.</summary>
		public void ReadPixels(Rect source, int destX, int destY) { captured = true; }
		public void Apply() { }
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Engine.Write(name + " plays " + (clip == null ? "no clip" : clip.name));
		}
	}

	/// <summary>
	/// Keeps its parameters; a trigger stays set, as no state machine consumes it.
	/// </summary>
	public class Animator : Behaviour
	{
		Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetTrigger(string name)
		{
			parameters[name] = true;
			Engine.Write(this.name + " animates " + name);
		}

		public void SetBool(string name, bool value)
		{
			if (GetBool(name) != value)
				Engine.Write(this.name + " animates " + name + " = " + value);
			parameters[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			parameters.TryGetValue(name, out value);
			return value;
		}

		internal override Component Clone()
		{
			Animator copy = (Animator)base.Clone();
			copy.parameters = new Dictionary<string, bool>(parameters);
			return copy;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Engine.Write(name + " particles play");
		}

		public void Stop() { isPlaying = false; }
	}

	/// <summary>
	/// A pinhole camera at its position looking along +z, with a 60° vertical field of view and
	/// the screen centre on its axis.
	/// </summary>
	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay(Vector3 position)
		{
			float halfHeight = Screen.height / 2f;
			float slope = Mathf.Tan(30 * Mathf.Deg2Rad) / halfHeight;
			Vector3 direction = new Vector3((position.x - Screen.width / 2f) * slope, (position.y - halfHeight) * slope, 1);
			return new Ray(transform.position, direction);
		}
	}
}
