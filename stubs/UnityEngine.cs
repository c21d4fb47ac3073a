// Stand-in for Unity: the API the scripts call and the engine's loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject {
	public string name, tag;
	public bool activeSelf = true;
	public Transform transform;
	internal List<Component> components = [];
	public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Engine.objects.Add(this); }
	public void SetActive(bool value) => activeSelf = value;
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
	public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	/// <summary>
	/// Copies only name, tag, position and rotation; Unity also clones the components and adds
	/// "(Clone)" to the name.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new(original.name) { tag = original.tag, transform = { position = position, rotation = rotation } };
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation;
	/// <summary>
	/// Uses only the y angle, unlike Unity, where pitch also tilts forward.
	/// </summary>
	public Vector3 forward { get { var (sin, cos) = MathF.SinCos(rotation.eulerAngles.y * MathF.PI / 180); return new(sin, 0, cos); } }
}

public class RectTransform : Transform { }

public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }

public class MonoBehaviour : Component {
	internal bool started;
	/// <summary>
	/// Finds only non-public methods, unlike Unity, which calls Start, Update and OnApplicationQuit
	/// whatever their access.
	/// </summary>
	internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	public Coroutine StartCoroutine(IEnumerator routine) { var c = new Coroutine(routine); Engine.routines.Add(c); c.Step(); return c; }
	public void InvokeRepeating(string method, float time, float repeatRate) => StartCoroutine(Repeat(method, time, repeatRate));
	IEnumerator Repeat(string method, float wait, float repeatRate) { for (; ; wait = repeatRate) { yield return new WaitForSeconds(wait); Call(method); } }
}

public class Coroutine(IEnumerator routine) {
	Coroutine inner; float until;
	internal void Step() {
		if (Time.time < until || Engine.routines.Contains(inner)) return;
		if (!routine.MoveNext()) Engine.routines.Remove(this);
		inner = routine.Current as Coroutine;
		until = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
	}
}

public record WaitForSeconds(float seconds);

public static class Engine {
	internal static List<GameObject> objects = [];
	internal static List<Coroutine> routines = [];
	static MonoBehaviour[] Behaviours() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
	public static void Run(float seconds = 0.01f) {
		for (var end = Time.time + seconds; Time.time < end; Time.time += Time.deltaTime) {
			var behaviours = Behaviours();
			foreach (var b in behaviours) if (!b.started) { b.started = true; b.Call("Start"); }
			foreach (var b in behaviours) b.Call("Update");
			for (var i = routines.Count; i-- > 0;) if (i < routines.Count) routines[i].Step();
			Input.touches.Clear(); Input.down.Clear();
		}
	}
	public static void Quit() { foreach (var b in Behaviours()) b.Call("OnApplicationQuit"); }
}

public record struct Vector3(float x, float y, float z) {
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public record struct Quaternion(Vector3 eulerAngles) { public static Quaternion Euler(Vector3 euler) => new(euler); }

public static class Random {
	public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	public static Vector3 insideUnitSphere { get { Vector3 v; do v = new(Range(-1, 1), Range(-1, 1), Range(-1, 1)); while (v.x * v.x + v.y * v.y + v.z * v.z > 1); return v; } }
}

public static class Mathf { public static float Ceil(float f) => MathF.Ceiling(f); }

/// <summary>
/// Fixed 0.02 s step here; Unity measures deltaTime each frame.
/// </summary>
public static class Time { public static float time, deltaTime = 0.02f; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class PlayerPrefs {
	/// <summary>
	/// Kept in memory only, unlike Unity, which saves preferences between runs.
	/// </summary>
	static Dictionary<string, int> prefs = [];
	public static int GetInt(string key) => prefs.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => prefs[key] = value;
	public static bool HasKey(string key) => prefs.ContainsKey(key);
	public static void DeleteAll() => prefs.Clear();
}

public enum KeyCode { Mouse0, Escape }
public enum TouchPhase { Began, Moved }
public record struct Touch(TouchPhase phase);

public static class Input {
	public static List<Touch> touches = [];
	public static List<KeyCode> down = [];
	public static int touchCount => touches.Count;
	public static Touch GetTouch(int index) => touches[index];
	public static bool GetMouseButtonDown(int button) => down.Contains(KeyCode.Mouse0 + button);
	public static bool GetKeyDown(KeyCode key) => down.Contains(key);
}
