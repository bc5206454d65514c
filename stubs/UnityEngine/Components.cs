// Stand-in for part of the Unity engine, run headless: assets (textures, fonts, clips, text) and the
// built-in components (Camera, GUITexture, GUIText, AudioSource).
using System.Collections.Generic;
using Headless;

namespace UnityEngine
{
	public class Texture : Object { }
	public sealed class Texture2D : Texture { }
	public sealed class Font : Object { }
	public sealed class AudioClip : Object { }

	public class TextAsset : Object
	{
		internal string content = "";
		public string text { get { return content; } }
	}

	public sealed class Camera : Behaviour
	{
		// The first enabled camera on an active object, in scene order.
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Scene.Objects(true))
					foreach (Component c in g.components)
						if (c is Camera && ((Camera)c).isEnabled)
							return (Camera)c;
				return null;
			}
		}

		Rect viewRect = new Rect(0, 0, 1, 1);

		public Rect rect
		{
			get { return viewRect; }
			set { viewRect = value; }
		}
	}

	public class GUIElement : Behaviour
	{
		// screenPosition in pixels, y up; the camera is ignored.
		public bool HitTest(Vector3 screenPosition, Camera camera)
		{
			if (!isEnabled || !go || !go.ActiveInHierarchy)
				return false;
			return this is GUITexture && ((GUITexture)this).PixelRect().Contains(screenPosition);
		}
	}

	public sealed class GUITexture : GUIElement
	{
		Color tint = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Color color
		{
			get { return tint; }
			set { tint = value; }
		}

		public Texture texture { internal get; set; }
		public Rect pixelInset { get; set; }

		// Screen rect in pixels, y up: position in viewport units, localScale in screen fractions,
		// pixelInset added.
		internal Rect PixelRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Engine.ScreenWidth, h = Engine.ScreenHeight;
			Rect i = pixelInset;
			return new Rect(p.x * w - s.x * w / 2 + i.x, p.y * h - s.y * h / 2 + i.y, s.x * w + i.width, s.y * h + i.height);
		}

		internal override void CopyFrom(Component src, Dictionary<Object, Object> map)
		{
			base.CopyFrom(src, map);
			GUITexture t = (GUITexture)src;
			texture = t.texture;
			color = t.color;
			pixelInset = t.pixelInset;
		}
	}

	public sealed class GUIText : GUIElement
	{
		string content = "";
		Color tint = Color.white;

		public string text
		{
			internal get { return content; }
			set { content = value; }
		}

		public Color color
		{
			internal get { return tint; }
			set { tint = value; }
		}

		public int fontSize { internal get; set; }
		public Vector2 pixelOffset { get; set; }

		internal override void CopyFrom(Component src, Dictionary<Object, Object> map)
		{
			base.CopyFrom(src, map);
			GUIText t = (GUIText)src;
			text = t.text;
			color = t.color;
			fontSize = t.fontSize;
			pixelOffset = t.pixelOffset;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { internal get; set; }
		public float volume { set { } }
		public bool loop { set { } }

		public void Play() { Debug.Log("[sound] " + (clip ? clip.name : "none")); }
	}
}
