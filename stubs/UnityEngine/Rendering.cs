// Stand-in for the Unity engine (not Unity's code): cameras, GUI elements, text, textures and
// sprites hold their values; nothing is drawn.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Color backgroundColor;

		// The active camera tagged MainCamera.
		public static Camera main {
			get {
				GameObject tagged = GameObject.FindWithTag ("MainCamera");
				return tagged == null ? null : tagged.GetComponent<Camera> ();
			}
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;

		// The pixel inset moved by the position, taken as a fraction of the screen.
		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position;
			return new Rect (pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public static class GUI
	{
		static GUISkin current;
		public static Color color = Color.white;

		// Unset, it is the default skin.
		public static GUISkin skin {
			get { return current ?? (current = new GUISkin ()); }
			set { current = value; }
		}
	}

	// The GUI event that the running OnGUI call handles; EngineHost sets its type.
	public class Event
	{
		public static readonly Event current = new Event ();
		public EventType type;
	}

	public enum EventType
	{
		MouseDown,
		MouseUp,
		Repaint,
		Layout
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle ();
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class Font : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	// The host makes a sprite from its rectangle in the texture and its pixels per unit.
	public class Sprite : Object
	{
		public Sprite (Rect textureRect, float pixelsPerUnit)
		{
			this.textureRect = textureRect;
			this.pixelsPerUnit = pixelsPerUnit;
		}

		public Rect textureRect { get; private set; }

		public float pixelsPerUnit { get; private set; }

		public Bounds bounds {
			get { return new Bounds { size = new Vector3 (textureRect.width / pixelsPerUnit, textureRect.height / pixelsPerUnit, 0f) }; }
		}
	}
}
