// A plain stand-in for the Unity engine: the members that the game, the start and the tests call, and the
// frame loop. No renderer, no physics; a clip plays no frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3 (float x, float y, float z) {
	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator - (Vector3 a, Vector3 b) { return a + b * -1; }
	public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
	/// <summary>
	/// A zero vector gives NaN here, while Unity returns a zero vector.
	/// </summary>
	public Vector3 normalized { get { return this * (1 / magnitude); } }
	public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
	public static Vector3 MoveTowards (Vector3 from, Vector3 to, float maxDistance) {
		Vector3 v = to - from;
		return v.magnitude <= maxDistance ? to : from + v.normalized * maxDistance;
	}
	public override string ToString () { return $"({x:F2}, {y:F2}, {z:F2})"; }
}

public record struct Quaternion (float x, float y, float z, float w) {
	public static Quaternion identity = new Quaternion(0, 0, 0, 1);
	public static Quaternion AngleAxis (float angle, Vector3 axis) {
		Vector3 v = axis.normalized * (float)Math.Sin(angle * Math.PI / 360);
		return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(angle * Math.PI / 360));
	}
	public static Quaternion operator * (Quaternion a, Quaternion b) {
		return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}
	public static Vector3 operator * (Quaternion q, Vector3 v) {
		Quaternion p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
		return new Vector3(p.x, p.y, p.z);
	}
}

public record struct Rect (float x, float y, float width, float height) {
	public bool Contains (Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
}

public enum WrapMode { Loop, ClampForever }

public class Object {
	/// <summary>
	/// Copies only the name and pose: the clone gets a new Transform and no other component,
	/// whereas Unity clones every component.
	/// </summary>
	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		GameObject copy = new GameObject(((GameObject)original).name + "(Clone)");
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}
	/// <summary>
	/// Removes a GameObject at once and ignores a component, whereas Unity destroys at the end of
	/// the frame and destroys components too.
	/// </summary>
	public static void Destroy (Object obj) { GameObject.all.Remove(obj as GameObject); }
	public static T[] FindObjectsOfType<T> () where T : Object {
		List<T> found = new List<T>();
		foreach (GameObject g in GameObject.all)
			foreach (Component c in g.components)
				if (c is T t) found.Add(t);
		return found.ToArray();
	}
}

public class GameObject : Object {
	//the live objects of the scene
	internal static List<GameObject> all = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public string name;
	public Transform transform;
	public GameObject (string name) {
		this.name = name;
		all.Add(this);
		transform = AddComponent<Transform>();
	}
	public static GameObject Find (string name) { return all.Find(g => g.name == name); }
	public Component AddComponent (string className) {
		Component c = (Component)Activator.CreateInstance(typeof(GameObject).Assembly.GetType(className));
		c.gameObject = this;
		components.Add(c);
		return c;
	}
	public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T).FullName); }
	/// <summary>
	/// Matches the exact type name only, whereas Unity's GetComponent also returns a subclass of
	/// the type.
	/// </summary>
	public Component GetComponent (string type) { return components.Find(c => c.GetType().Name == type); }
	public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T).Name); }
}

public class Component : Object {
	public GameObject gameObject;
	//0 new, 1 awake, 2 started
	internal int stage;
	public string name { get { return gameObject.name; } }
	public Transform transform { get { return gameObject.transform; } }
	public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
}

public class MonoBehaviour : Component { }

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.identity;
	public Transform parent;
	public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
	//axis in the object's own space
	public void Rotate (Vector3 axis, float angle) { rotation = rotation * Quaternion.AngleAxis(angle, axis); }
}

public class AnimationState {
	public int layer;
	public WrapMode wrapMode;
	public float normalizedSpeed = 1, weight;
	internal float target, fade;
}

//a clip's weight fades towards its target each frame
public class Animation : Component {
	public WrapMode wrapMode;
	Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
	public AnimationState this[string name] {
		get {
			states.TryAdd(name, new AnimationState());
			return states[name];
		}
	}
	/// <summary>
	/// Does nothing, unlike Unity, which keeps the clips of the layer in step.
	/// </summary>
	public void SyncLayer (int layer) { }
	public void Stop () { foreach (AnimationState s in states.Values) Fade(s, 0, 0); }
	public void Play (string name) { CrossFade(name, 0); }
	public void CrossFade (string name, float fadeLength = 0.3f) {
		int layer = this[name].layer;
		foreach (AnimationState s in states.Values) if (s.layer == layer) Fade(s, 0, fadeLength);
		Fade(this[name], 1, fadeLength);
	}
	public void Blend (string name, float targetWeight = 1, float fadeLength = 0.3f) { Fade(this[name], targetWeight, fadeLength); }
	static void Fade (AnimationState s, float to, float time) { s.target = to; s.fade = time; }
	void Update () {
		foreach (AnimationState s in states.Values) {
			float d = s.fade > 0 ? Time.deltaTime / s.fade : 1;
			s.weight = Math.Clamp(s.target, s.weight - d, s.weight + d);
		}
	}
}

public static class Time { public static float time, deltaTime; }

/// <summary>
/// Fixed at 800 here, while in Unity it is the window's width.
/// </summary>
public static class Screen { public static int width = 800; }

public static class Input {
	//set by the start and the tests: axes and buttons by name, and this frame's click in GUI space
	public static Dictionary<string, float> values = new Dictionary<string, float>();
	public static Vector3? click;
	public static float GetAxis (string name) { return values.GetValueOrDefault(name); }
	public static bool GetButton (string name) { return GetAxis(name) != 0; }
}

public static class GUI {
	public static void Box (Rect r, string text) { Console.WriteLine("box: " + text); }
	public static void Label (Rect r, string text) { Console.WriteLine("label: " + text); }
	public static bool Button (Rect r, string text) {
		Console.WriteLine("button: " + text);
		return Input.click.HasValue && r.Contains(Input.click.Value);
	}
}

public static class Application {
	public static int loadedLevel;
	//the level scenes are not part of the project: loading only empties the scene
	public static void LoadLevel (int level) {
		GameObject.all.Clear();
		loadedLevel = level;
	}
}

public static class Debug { public static void Log (object message) { Console.WriteLine(message); } }

//the engine's frame: Awake and Start once, then Update and OnGUI, to each component of each live object
public static class Engine {
	static string[] messages = { "Awake", "Start", "Update", "OnGUI" };
	/// <summary>
	/// Awake runs at the first Frame after AddComponent, whereas Unity runs it as the component is
	/// added.
	/// </summary>
	public static void Frame (float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		List<Component> frame = new List<Component>();
		foreach (GameObject g in GameObject.all) frame.AddRange(g.components);
		for (int k = 0; k < messages.Length; k++)
			foreach (Component c in frame)
				if (GameObject.all.Contains(c.gameObject) && c.stage == Math.Min(k, 2)) {
					if (k < 2) c.stage++;
					c.GetType().GetMethod(messages[k], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
				}
		Input.click = null;
	}
}
