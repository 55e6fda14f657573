// Stand-in for Unity 4's built-in components and assets (TextMesh, AudioSource, Animation,
// Renderer, Camera, Material, Texture2D): not Unity; nothing is drawn or heard, sounds are printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class AudioSource : Behaviour
	{
		public float length = 0.5f;
		float startedAt = -1;
		public bool isPlaying { get { return startedAt >= 0 && Time.time - startedAt < length; } }
		public void Play ()
		{
			startedAt = Time.time;
			Console.WriteLine ("[sound] " + gameObject.name);
		}
	}

	public class Animation : Behaviour
	{
		// Clip lengths in seconds by name.
		public Dictionary<string, float> clips = new Dictionary<string, float> ();
		string playing;
		float startedAt;
		public void Play (string animation)
		{
			playing = animation;
			startedAt = Time.time;
		}
		public bool IsPlaying (string animation)
		{
			float length;
			return playing == animation && clips.TryGetValue (animation, out length) && Time.time - startedAt < length;
		}
		public void Stop () { playing = null; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main
		{
			get {
				GameObject go = GameObject.FindGameObjectWithTag ("MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			// Unlike Unity, every camera maps here as an unrotated orthographic one: rotation and
			// perspective are ignored, and z is simply added to the camera's z.
			float unit = orthographicSize / (Screen.height / 2f);
			return transform.position + new Vector3 ((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
		}
	}

	public class Material : Object
	{
		public Texture2D mainTexture;
	}

	public class Texture2D : Object
	{
		public Texture2D (int width, int height) { }
	}
}
