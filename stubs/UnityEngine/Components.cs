// A plain stand-in for the Unity engine, not the engine: physics, camera, devices, gizmos and
// input. Devices and the renderer do nothing but record what they were asked, so a host can read
// it back; input is state that the host sets for each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collider2D : Component
	{
	}

	public class Collision2D
	{
		public Collision2D(Collider2D collider) => this.collider = collider;

		public Collider2D collider { get; }

		public GameObject gameObject => collider.gameObject;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D
	{
		/// <summary>Hits an active object whose Collider2D covers the origin, within half its scale of its position.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			var hit = new RaycastHit2D();
			foreach (var collider in Object.FindObjectsOfType<Collider2D>()) {
				Transform t = collider.transform;
				if (System.Math.Abs(origin.x - t.position.x) <= t.localScale.x / 2 && System.Math.Abs(origin.y - t.position.y) <= t.localScale.y / 2)
					hit.collider = collider;
			}
			return hit;
		}
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public Color backgroundColor;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main => GameObject.scene.Where(g => g.activeSelf && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>The screen point taken as a world point in front of the camera, looking along z.</summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
	}

	public class Light : Behaviour
	{
		public float spotAngle = 30;
	}

	public class AudioSource : Behaviour
	{
		public int playCount;

		public void Play() => playCount++;
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Animation : Behaviour
	{
		public string playing;

		public void CrossFade(string animation) => playing = animation;
	}

	public static class Gizmos
	{
		public static Color color;
		public static string lastShape;
		public static Vector3 lastCenter, lastSize;
		public static float lastRadius;

		public static void DrawCube(Vector3 center, Vector3 size)
		{
			lastShape = "Cube";
			lastCenter = center;
			lastSize = size;
		}

		public static void DrawSphere(Vector3 center, float radius)
		{
			lastShape = "Sphere";
			lastCenter = center;
			lastRadius = radius;
		}
	}

	public enum KeyCode { A, D, W, LeftShift, Escape, Tab, Space }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();
		public static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key) => keysHeld.Contains(key);

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

		public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);

		public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);

		public static int touchCount => touches.Count;

		public static Touch GetTouch(int index) => touches[index];
	}
}
