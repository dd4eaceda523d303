// Stand-in for the Unity engine's plain assets and components (UnityEngine): materials, shaders,
// renderers, text, sound, lights, meshes, textures, key codes and the inspector attributes.
// Rendering and audio playback show nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A material: a colour, a shader and named textures.
	/// </summary>
	public class Material : Object
	{
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Color color;
		public Shader shader;

		public void SetTexture(string name, Texture value)
		{
			textures[name] = value;
		}
	}

	/// <summary>
	/// A shader, found by name.
	/// </summary>
	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			Shader s = new Shader();
			s.name = name;
			return s;
		}
	}

	/// <summary>
	/// Draws an object with its material, made on first use.
	/// </summary>
	public class Renderer : Component
	{
		Material own;

		public Material material { get { return own = own ?? new Material(); } set { own = value; } }
	}

	/// <summary>
	/// Draws a skinned mesh.
	/// </summary>
	public class SkinnedMeshRenderer : Renderer
	{
	}

	/// <summary>
	/// Text in the 3D scene.
	/// </summary>
	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>
	/// Legacy screen text.
	/// </summary>
	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	/// <summary>
	/// Legacy screen image with a tint.
	/// </summary>
	public class GUITexture : Behaviour
	{
		public Color color;
	}

	/// <summary>
	/// Plays sound; nothing is heard here.
	/// </summary>
	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Host side: the clip last played once.
		/// </summary>
		public AudioClip played;

		public void Play() { }
		public void PlayOneShot(AudioClip clip) { played = clip; }
	}

	/// <summary>
	/// A sound asset.
	/// </summary>
	public class AudioClip : Object
	{
	}

	/// <summary>
	/// A light, lit while enabled.
	/// </summary>
	public class Light : Behaviour
	{
	}

	/// <summary>
	/// A mesh asset.
	/// </summary>
	public class Mesh : Object
	{
	}

	/// <summary>
	/// An image asset.
	/// </summary>
	public class Texture : Object
	{
	}

	/// <summary>
	/// The navigation mesh.
	/// </summary>
	public class NavMesh : Object
	{
	}

	/// <summary>
	/// The keys the game reads.
	/// </summary>
	public enum KeyCode
	{
		A,
		D,
		W,
		LeftShift,
		RightShift
	}

	/// <summary>
	/// The space a rotation is given in.
	/// </summary>
	public enum Space
	{
		World,
		Self
	}

	/// <summary>
	/// Where on screen a thing anchors.
	/// </summary>
	public enum TextAnchor
	{
		UpperLeft
	}

	/// <summary>
	/// Files a script under a menu path of the editor.
	/// </summary>
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	/// <summary>
	/// Hides a field from the editor's inspector.
	/// </summary>
	public class HideInInspector : Attribute
	{
	}
}
