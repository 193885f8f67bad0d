// Stand-in for the Unity engine, done plainly: rotations are not applied; rays go straight down.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 down => new(0f, -1f, 0f);
	public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion
{
	/// <summary>
	/// Ignores forward and returns default, unlike Unity, which builds a rotation facing it.
	/// </summary>
	public static Quaternion LookRotation(Vector3 forward) => default;
}

public struct LayerMask
{
	public int value;
	/// <summary>
	/// Unknown names give 8 here, unlike Unity, which returns -1.
	/// </summary>
	public static int NameToLayer(string layerName) => layerName == "Water" ? 4 : 8;
}

public struct RaycastHit
{
	public Vector3 point;
}

public class Object
{
	private static readonly List<Object> _live = new();
	public string name;
	public Object() => _live.Add(this);
	public static implicit operator bool(Object obj) => _live.Contains(obj);
	public static T[] FindObjectsOfType<T>() where T : Object => _live.OfType<T>().ToArray();

	/// <summary>
	/// Copies only the name, unlike Unity, which clones the original's components and fields.
	/// </summary>
	public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component, new() =>
		new GameObject(original.gameObject.name) { transform = { position = position, rotation = rotation } }.AddComponent<T>();
}

public class Transform
{
	public Vector3 position;
	public Quaternion rotation;
	public Vector3 forward => new(0f, 0f, 1f);
	public Vector3 TransformPoint(Vector3 point) => TransformPoint(point.x, point.y, point.z);
	public Vector3 TransformPoint(float x, float y, float z) => new(position.x + x, position.y + y, position.z + z);
}

public class GameObject : Object
{
	public readonly Transform transform = new();
	public int layer;
	public string tag;
	public bool activeSelf = true;
	public GameObject(string name) => this.name = name;

	/// <summary>
	/// Calls no Awake or OnEnable, unlike Unity on an active object.
	/// </summary>
	public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };

	public void SetActive(bool value)
	{
		if (activeSelf != value)
		{
			activeSelf = value;
			SendMessage(value ? "OnEnable" : "OnDisable");
		}
	}

	public void SendMessage(string methodName, params object[] parameters)
	{
		foreach (Component component in FindObjectsOfType<Component>().Where(c => c.gameObject == this))
		{
			component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, parameters);
		}
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component
{
}

public class Collider : Component
{
	public Vector3 min, max;
}

public class ControllerColliderHit
{
	public GameObject gameObject;
}

public class Camera : Component
{
	public static Camera main;
}

public static class Input
{
	public static string buttonDown;
	/// <summary>
	/// True on every call while set, unlike Unity, which is true only in the frame of the press.
	/// </summary>
	public static bool GetButtonDown(string buttonName) => buttonName == buttonDown;
}

public static class Physics
{
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, LayerMask layerMask)
	{
		Collider box = Object.FindObjectsOfType<Collider>().FirstOrDefault(b => (layerMask.value & 1 << b.gameObject.layer) != 0 && origin.x >= b.min.x && origin.x <= b.max.x && origin.z >= b.min.z && origin.z <= b.max.z && origin.y >= b.max.y && origin.y - b.max.y <= maxDistance);
		hitInfo.point = new(origin.x, box?.max.y ?? 0f, origin.z);
		return box != null;
	}
}
