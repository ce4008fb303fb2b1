// Stand-in of the Unity engine (not Unity itself): art is blank placeholders, sound and animation
// only log what the game plays.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>A 1x1 white PNG: the blank placeholder image.</summary>
		internal static readonly byte[] Blank = System.Convert.FromBase64String(
			"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The name of the field it fills (the missing clip's name).</summary>
		public string clipName = "";
		public float volume = 1;
		public void Play() => Engine.Log("sound", clipName);
		public void Stop() { }
	}

	public class Animation : Behaviour
	{
		public bool Play(string clip) => true;
		public void PlayQueued(string clip) { }
	}
}

namespace UnityEngine.UI
{
	// The game names this namespace but uses none of it.
	internal static class Placeholder { }
}
