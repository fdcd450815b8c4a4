// Stand-in for the Unity engine, not Unity itself: the components, assets and values that the
// game's scripts use. Nothing is drawn or heard; each keeps the state that the scripts read.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
		public static readonly Color grey = new Color { r = 0.5f, g = 0.5f, b = 0.5f, a = 1 };
	}

	public class Sprite : Object {}
	public class Material : Object {}
	public class AudioClip : Object {}

	public class AudioSource : Component
	{
		AudioClip current;
		public bool isPlaying { get; private set; }
		// Playback position in seconds, advanced by the host's frames while playing
		public float time { get; internal set; }

		// A new clip stops what played
		public AudioClip clip
		{
			get { return current; }
			set
			{
				current = value;
				Stop();
			}
		}

		public void Play()
		{
			isPlaying = current != null;
		}

		public void Stop()
		{
			isPlaying = false;
			time = 0;
		}

		public void Pause()
		{
			isPlaying = false;
		}
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer {}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
