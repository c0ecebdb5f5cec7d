// Stand-in for Unity's components and assets that the game's scripts use: GUI textures and texts,
// renderers, rigidbodies that only sum the forces added, silent audio sources, and blank assets.
namespace UnityEngine
{
	public class Texture2D : Object { }
	public class Font : Object { }
	public class AudioClip : Object { }

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture2D texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		// The viewport position times the screen size, plus the inset.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
		public Font font;
	}

	public class Material
	{
		public Texture2D mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
		public Material material { get { return materials[0]; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 force;
		public bool isKinematic, useGravity = true;
		public float drag;
		public void AddForce(Vector3 added) { force += added; }
	}

	public class AudioSource : Component
	{
		public bool mute;
		public AudioClip clip;
		public void Play() { }
		public void PlayOneShot(AudioClip sound) { Debug.Log(name + " plays " + sound.name); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				GameObject o = GameObject.FindWithTag("MainCamera");
				return o == null ? null : o.GetComponent<Camera>();
			}
		}
	}
}
