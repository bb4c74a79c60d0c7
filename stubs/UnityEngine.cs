// Stand-in for the Unity engine (2D), with a frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y) {
	public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
	public static Vector2 operator *(Vector2 a, float f) => new(a.x * f, a.y * f);
}

public record struct Quaternion(float z) {
	/// <summary>
	/// Only z is kept, whereas Unity's Euler builds a full rotation from all three angles.
	/// </summary>
	public static Quaternion Euler(float x, float y, float z) => new(z);
}

public enum Space { World }
public enum KeyCode { Escape = 27 }
public enum TouchPhase { Began, Moved }
public record struct Touch(Vector2 position, Vector2 deltaPosition, TouchPhase phase);

public class GameObject {
	public string name, tag;
	public Transform transform;
	internal Component[] components;
	internal bool destroyed;
	public GameObject(string name, params Component[] components) {
		this.name = name;
		this.components = components;
		transform = new() { gameObject = this };
		foreach (var c in components) c.gameObject = this;
	}
	internal T Get<T>() => components.OfType<T>().FirstOrDefault();
	public GUIText guiText => Get<GUIText>();
	/// <summary>
	/// A component without the named method is skipped silently, whereas Unity's SendMessage
	/// reports an error when nothing receives it.
	/// </summary>
	public void SendMessage(string name, object value = null) { foreach (var c in components) c.Call(name, value); }
	public static GameObject Find(string name) => Engine.Objects.Find(o => o.name == name);
}

public class Component {
	protected const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public Collider2D collider2D => gameObject.Get<Collider2D>();
	public AudioSource audio => gameObject.Get<AudioSource>();
	public Component GetComponent(string type) => gameObject.components.FirstOrDefault(c => c.GetType().Name == type);
	public void SendMessage(string name) => gameObject.SendMessage(name);
	internal void Call(string name, object value = null) {
		if (!gameObject.destroyed) GetType().GetMethod(name, Any)?.Invoke(this, value == null ? null : [value]);
	}
	internal Component Copy() => (Component)MemberwiseClone();
}

public class Transform : Component {
	public Vector2 localPosition;
	public float localAngle;
	internal List<Transform> children = [];
	public Transform parent { get; set { field = value; value?.children.Add(this); } }
	public Vector2 position => parent == null ? localPosition : parent.position + localPosition;
	public float angle => localAngle + (parent?.angle ?? 0);
	/// <summary>
	/// Only z is added to the angle, whereas Unity's Rotate also turns about x and y and honours
	/// relativeTo.
	/// </summary>
	public void Rotate(float x, float y, float z, Space relativeTo) => localAngle += z;
}

public class Collider2D(float radius, float x = 0, float y = 0, bool isTrigger = false) : Component {
	public float radius = radius;
	public bool isTrigger = isTrigger;
	internal Vector2 centre { get {
		float a = transform.angle * MathF.PI / 180, c = MathF.Cos(a), s = MathF.Sin(a);
		return transform.position + new Vector2(x * c - y * s, x * s + y * c);
	} }
	internal bool Overlaps(Vector2 p, float r) {
		var d = centre + p * -1;
		return d.x * d.x + d.y * d.y < (radius + r) * (radius + r);
	}
}

public class Rigidbody2D : Component { public Vector2 velocity; }
public class GUIText : Component { public string text { get; set => Console.WriteLine(field = value); } }
public record AudioClip(string name);
public class AudioSource : Component {
	public AudioClip clip;
	public void Play() => Console.WriteLine("play " + clip.name);
}

class Camera : Component {
	public static Camera main => Engine.All<Camera>().FirstOrDefault();
	/// <summary>
	/// Screen (240,400) is always the world origin at 100 pixels per unit, whereas Unity derives
	/// the mapping from the camera's position, size and the screen.
	/// </summary>
	public Vector2 ScreenToWorldPoint(Vector2 p) => new((p.x - 240) / 100, (p.y - 400) / 100);
}

class WaitForSeconds(float seconds) { internal double due = Engine.time + seconds; }

public class MonoBehaviour : Component {
	internal Dictionary<string, IEnumerator> coroutines = [];
	public static void print(object message) => Console.WriteLine(message);
	public void StartCoroutine(string name) => Step(name, coroutines[name] = (IEnumerator)GetType().GetMethod(name, Any).Invoke(this, null));
	public void StopCoroutine(string name) => coroutines.Remove(name);
	internal void Step(string name, IEnumerator routine) { if (!routine.MoveNext()) coroutines.Remove(name); }
	public static Transform Instantiate(Transform original, Vector2 position, Quaternion rotation) => Clone(original, null, position, rotation.z);
	static Transform Clone(Transform o, Transform parent, Vector2 position, float angle) {
		var t = new GameObject(o.gameObject.name, o.gameObject.components.Select(c => c.Copy()).ToArray()) { tag = o.tag }.transform;
		t.localPosition = position;
		t.localAngle = angle;
		t.parent = parent;
		Engine.Objects.Add(t.gameObject);
		foreach (var c in o.children) Clone(c, t, c.localPosition, c.localAngle);
		return t;
	}
	public static void Destroy(GameObject obj) {
		obj.destroyed = true;
		foreach (var c in obj.transform.children) Destroy(c.gameObject);
	}
}

static class Physics2D {
	public static Collider2D OverlapPoint(Vector2 point) => Engine.All<Collider2D>().FirstOrDefault(c => c.Overlaps(point, 0));
}

static class Input {
	public static int touchCount => Engine.touches.Length;
	public static Touch GetTouch(int index) => Engine.touches[index];
	public static bool GetKeyDown(KeyCode key) => key == Engine.key;
}

static class Application {
	public static void LoadLevel(string name) => Engine.pending = name;
	public static void OpenURL(string url) => Console.WriteLine("open " + url);
	public static void Quit() { Console.WriteLine("quit"); Engine.quit = true; }
}

public static class PlayerPrefs {
	/// <summary>
	/// Values live only in memory for this process, whereas Unity's PlayerPrefs persist between
	/// runs.
	/// </summary>
	static Dictionary<string, int> ints = [];
	public static int GetInt(string key) => ints.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => ints[key] = value;
}

static class Random {
	static System.Random random = new();
	/// <summary>
	/// NextDouble stays below 1, so max is never returned, whereas Unity's float Range can return
	/// max.
	/// </summary>
	public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public static class Engine {
	public static Action<string> Build;
	public static List<GameObject> Objects = [];
	public static string pending;
	public static bool quit;
	internal static double time;
	internal static Touch[] touches;
	internal static KeyCode key;
	static HashSet<Component> started = [];

	internal static IEnumerable<T> All<T>() => Objects.ToArray().SelectMany(o => o.components).OfType<T>();

	public static void Load(string name) {
		Objects.Clear();
		pending = null;
		Console.WriteLine("scene " + name);
		Build(name);
	}

	public static void Frame(Touch[] fingers = null, KeyCode k = 0, Vector2? up = null) {
		time += .02;
		touches = fingers ?? [];
		key = k;
		foreach (var m in All<MonoBehaviour>()) if (started.Add(m)) m.Call("Start");
		foreach (var b in All<Rigidbody2D>()) b.transform.localPosition += b.velocity * .02f;
		var all = All<Collider2D>().ToList();
		foreach (var a in all) foreach (var b in all)
			if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Overlaps(b.centre, b.radius)) a.gameObject.SendMessage("OnTriggerEnter2D", b);
		if (up != null) Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(up.Value))?.SendMessage("OnMouseUpAsButton");
		foreach (var o in Objects.ToArray()) o.SendMessage("Update");
		foreach (var m in All<MonoBehaviour>()) foreach (var (name, r) in m.coroutines.ToArray()) if (r.Current is not WaitForSeconds w || time >= w.due - .01) m.Step(name, r);
		Objects.RemoveAll(o => o.destroyed);
		if (pending != null) Load(pending);
	}
}
