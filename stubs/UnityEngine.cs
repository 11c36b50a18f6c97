// Stand-in for the Unity engine: it draws nothing and holds only what src/ uses and the state the host sets.
using System.Linq;

namespace UnityEngine {

	public enum KeyCode { Escape, Space, LeftArrow, RightArrow, UpArrow, DownArrow }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator - (Vector3 v) {
			return new Vector3 (-v.x, -v.y, -v.z);
		}
		public static Vector3 operator * (Vector3 v, float f) {
			return new Vector3 (v.x * f, v.y * f, v.z * f);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Transform {
		public Vector3 position;
		/// <summary>
		/// Fixed axes in this stub; Unity derives right and forward from the transform's rotation.
		/// </summary>
		public Vector3 right = new Vector3 (1, 0, 0);
		public Vector3 forward = new Vector3 (0, 0, 1);
		public void Translate (Vector3 v) {
			position = new Vector3 (position.x + v.x, position.y + v.y, position.z + v.z);
		}
	}

	public class MonoBehaviour {
		public Transform transform = new Transform ();
	}

	public class GUITexture {
		public bool enabled = true;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Renderer {
		public bool enabled = true;
	}

	public class GameObject {
		public Renderer renderer = new Renderer ();
	}

	public class Collider {
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Input {
		public static KeyCode[] held = {}, before = {};
		public static bool GetKey (KeyCode key) {
			return held.Contains (key);
		}
		public static bool GetKeyDown (KeyCode key) {
			return held.Contains (key) && !before.Contains (key);
		}
	}

	public static class Application {
		public static string level;
		public static bool quit;
		/// <summary>
		/// This stub only records the name for the host to load after Update, whereas Unity loads
		/// the scene itself.
		/// </summary>
		public static void LoadLevel (string name) {
			level = name;
		}
		public static void Quit () {
			quit = true;
		}
	}
}
