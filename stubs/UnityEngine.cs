// A plain stand-in for the Unity engine, which is not rebuilt: only what src/ and the host call.
namespace UnityEngine {

public class HideInInspector : System.Attribute {}
public enum KeyCode { C, Return }
public enum RuntimePlatform { LinuxPlayer, Android }

public struct Vector3 {
	public float x, y, z;
	public static readonly Vector3 zero;
	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
}

public static class Mathf {
	public const float Infinity = float.PositiveInfinity;
	public static int Clamp (int value, int min, int max) => System.Math.Clamp(value, min, max);
}

public static class Application { public static RuntimePlatform platform; }

public static class Input {
	public static KeyCode? pressed;
	public static Vector3 acceleration;
	public static bool GetKeyDown (KeyCode key) => pressed == key;
}

public struct Ray {
	public Vector3 origin, direction;
	public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
}

public struct RaycastHit { public float distance; }

public class Component {
	public Transform transform;
	public Rigidbody rigidbody;
	public Collider collider;
}

public class MonoBehaviour : Component {}

public class Transform : Component {
	public Vector3 position, localEulerAngles, forward;
	/// <summary>
	/// Unlike Unity, where LookAt turns the rotation and forward stays a unit vector, this stub
	/// stores the raw offset to the target in forward, so its length is the distance.
	/// </summary>
	public void LookAt (Transform target) => forward = target.position - position;
}

public class Rigidbody : Component {
	public Vector3 velocity, angularVelocity;
	public Vector3 position => transform.position;
}

// A ball of radius 0.5 around the transform's position.
public class Collider : Component {
	public bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
		Vector3 toCentre = transform.position - ray.origin;
		float along = Vector3.Dot(toCentre, ray.direction) / (float)System.Math.Sqrt(Vector3.Dot(ray.direction, ray.direction));
		float halfChordSquared = 0.25f - Vector3.Dot(toCentre, toCentre) + along * along;
		hit = new RaycastHit { distance = along - (float)System.Math.Sqrt(halfChordSquared) };
		// A miss gives NaN or a distance below 0.
		return hit.distance >= 0 && hit.distance <= maxDistance;
	}
}
}

namespace UnityEngine.UI {
public class Text { public string text; }
}
