// A plain stand-in for the Unity engine, which doesn't run here: only what the scripts and the example use.
global using LayerMask = System.Int32;
global using Vector2 = UnityEngine.Vector3;
using System.Collections.Generic;

namespace UnityEngine;

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y)
	{
		this.x = x;
		this.y = y;
	}
}

public class Transform {
	public string name, tag;
	public Vector3 position;
	public Transform transform => this;
	public Transform gameObject => this;

	public static implicit operator bool(Transform t)
	{
		return t != null;
	}
}

public class MonoBehaviour : Transform {
}

public class SpriteRenderer : Transform {
}

public static class Time {
	public static float deltaTime;
}

public enum KeyCode { None, Escape }

public enum TouchPhase { Began, Moved, Ended, Canceled }

public struct Touch {
	public Vector3 position;
	public TouchPhase phase;
	public int fingerId;
}

public static class Input {
	public static KeyCode key;
	public static TouchPhase? phase;
	public static Vector3 mousePosition;
	public static int finger;

	public static bool GetKeyDown(KeyCode k)
	{
		return k == key;
	}

	public static bool GetMouseButtonDown(int b)
	{
		return phase == TouchPhase.Began;
	}

	public static bool GetMouseButton(int b)
	{
		return phase < TouchPhase.Ended;
	}

	public static bool GetMouseButtonUp(int b)
	{
		return phase == TouchPhase.Ended;
	}

	public static Touch[] touches => phase == null ? new Touch[0] : new[] { new Touch { position = mousePosition, phase = phase.Value, fingerId = finger } };
}

public class Camera {
	public static Camera main = new();

	public Vector3 ScreenToWorldPoint(Vector3 p)
	{
		// Returns the point unchanged; Unity maps it through the camera.
		return p;
	}
}

public struct RaycastHit2D {
	public Transform collider, transform;
}

public static class Physics2D {
	public static List<Transform> colliders = new();

	public static RaycastHit2D Raycast(Vector3 origin, Vector3 direction, float distance, int mask)
	{
		// Ignores direction, distance and mask, taking the first collider within 0.5 of origin on
		// each axis; Unity casts along direction.
		Transform t = colliders.Find(c => System.Math.Abs(c.position.x - origin.x) < 0.5f && System.Math.Abs(c.position.y - origin.y) < 0.5f);
		return new RaycastHit2D { collider = t, transform = t };
	}
}
