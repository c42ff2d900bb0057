// Stand-in for the Unity engine's components and assets (UnityEngine): Renderer, Material, Shader, Light,
// AudioSource, AudioClip, AudioListener, Animator, GUIText and ParticleEmitter. Not Unity: nothing is drawn
// or heard; each keeps the state the game's scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			Shader s = new Shader();
			s.name = name;
			return s;
		}
	}

	public class Material : Object
	{
		public Color color;
		public Shader shader;
		Dictionary<string, Vector2> posuny = new Dictionary<string, Vector2>();

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			shader = source.shader;
			posuny = new Dictionary<string, Vector2>(source.posuny);
		}

		public Vector2 GetTextureOffset(string name)
		{
			Vector2 offset;
			posuny.TryGetValue(name, out offset);
			return offset;
		}

		public void SetTextureOffset(string name, Vector2 value)
		{
			posuny[name] = value;
		}
	}

	//! Draws its object; material is the renderer's own copy of the shared one, made on first use.
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material();
		Renderer vlastnik;

		public Material material
		{
			get
			{
				if (vlastnik != this)
				{
					sharedMaterial = new Material(sharedMaterial);
					vlastnik = this;
				}
				return sharedMaterial;
			}
		}
	}

	public class Light : Behaviour
	{
		public Color color;
	}

	public class AudioClip : Object
	{
		//! Length in seconds.
		public readonly float length;

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	//! Plays clips; keeps what it plays so that the host can show it.
	public class AudioSource : Behaviour
	{
		public float volume = 1.0f;
		public AudioClip clip;
		public bool isPlaying;
		//! The one-shot clips playing now.
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		//! Stops the clip and the one-shots.
		public void Stop()
		{
			isPlaying = false;
			oneShots.Clear();
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip);
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Material material = new Material();
	}

	//! Emits particles while emit is set; no particles are simulated, so there are none to clear.
	public class ParticleEmitter : Component
	{
		public bool emit;

		public void ClearParticles()
		{
		}
	}
}
