// Stand-in for Unity's animation, sound, particle, camera, material and UI types. Nothing is drawn
// or heard: Play and Stop only set isPlaying, and the other types hold their values.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
	}

	/// <summary>Named by the host, as the kit scripts compare texture names.</summary>
	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
