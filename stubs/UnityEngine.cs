// A plain stand-in for the Unity engine, which can't run here: only the UnityEngine members that
// src/ calls, and the host's part (the scene, a frame loop that calls the scripts' messages,
// input, and a record of what each frame drew). Nothing is rendered and no sound plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Host {
	public static List<GameObject> objects = new();
	public static (float x, float y)? tap;
	public static KeyCode? key;
	public static List<string> drawn = new();
	public static float time;
	public static bool quit;
	static HashSet<Component> started = new();
	static List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new();
	internal static List<(Object obj, float due)> destroys = new();

	public static void Reset () {
		objects.Clear(); started.Clear(); routines.Clear(); destroys.Clear(); PlayerPrefs.prefs.Clear();
		time = 0; quit = false;
	}

	// Runs the frames of that many seconds, at least one, until Quit.
	public static void Run (float seconds) {
		for (int i = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime)); i > 0 && !quit; i--)
			Frame();
	}

	public static void Frame () {
		drawn.Clear();
		foreach (Component c in Components()) if (started.Add(c)) Call(c, "Start");
		foreach (Component c in Components()) Call(c, "Update");
		foreach (Component c in Components()) Call(c, "OnGUI");
		foreach (ParticleSystem particles in Components().OfType<ParticleSystem>())
			foreach (GameObject other in particles.collisions.Keys.ToList()) {
				particles.gameObject.SendMessage("OnParticleCollision", other);
				particles.collisions.Remove(other);
			}
		foreach (var r in routines.ToList())
			if (r.wake <= time) {
				routines.Remove(r);
				if (r.owner.gameObject) Step(r.owner, r.routine);
			}
		foreach (var d in destroys.ToList())
			if (d.due <= time) {
				destroys.Remove(d);
				d.obj.destroyed = true;
				objects.Remove(d.obj as GameObject);
			}
		time += Time.deltaTime;
		tap = null;
		key = null;
	}

	static List<Component> Components () => objects.SelectMany(o => o.components).ToList();

	internal static void Step (MonoBehaviour owner, IEnumerator routine) {
		if (routine.MoveNext())
			routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
	}

	// Calls a message whatever its access, with the value where the method takes one.
	internal static void Call (Component c, string name, object value = null) {
		MethodInfo m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
	}
}

public class Object {
	public string name;
	internal bool destroyed;

	public static implicit operator bool (Object o) => o != null && !o.destroyed;

	/// <summary>
	/// Only a GameObject leaves the scene here; a destroyed component is just flagged and stays on
	/// its object and in the frame loop, while Unity removes it.
	/// </summary>
	public static void Destroy (Object obj, float t) => Host.destroys.Add((obj, Host.time + t));

	/// <summary>
	/// The rotation argument is ignored here; Unity sets the copy's rotation from it.
	/// </summary>
	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		GameObject copy = new GameObject(original.name + "(Clone)");
		copy.components = ((GameObject)original).components.Select(c => {
			Component k = (Component)c.MemberwiseClone();
			k.gameObject = copy;
			return k;
		}).ToList();
		(copy.GetComponent(typeof(Transform)) as Transform).position = position;
		return copy;
	}
}

public class GameObject : Object {
	internal List<Component> components = new();

	// A prefab stays out of the scene and its frame loop.
	public GameObject (string name, bool prefab = false) {
		this.name = name;
		AddComponent<Transform>();
		if (!prefab) Host.objects.Add(this);
	}

	public T AddComponent<T> () where T : Component, new() {
		T c = new T { gameObject = this };
		components.Add(c);
		return c;
	}

	public Rigidbody rigidbody => GetComponent(typeof(Rigidbody)) as Rigidbody;
	public Component GetComponent (Type type) => components.Find(type.IsInstanceOfType);
	public static GameObject Find (string name) => Host.objects.Find(o => o.name == name);

	public void SendMessage (string methodName, object value = null) {
		foreach (Component c in components.ToList()) Host.Call(c, methodName, value);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => GetComponent(typeof(Transform)) as Transform;
	public AudioSource audio => GetComponent(typeof(AudioSource)) as AudioSource;
	public ParticleSystem particleSystem => GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	public Component GetComponent (Type type) => gameObject.GetComponent(type);
}

public class MonoBehaviour : Component {
	/// <summary>
	/// A yield of anything but WaitForSeconds can resume later in the same frame here, while Unity
	/// waits for the next frame.
	/// </summary>
	public void StartCoroutine (IEnumerator routine) => Host.Step(this, routine);
	public static void print (object message) => Console.WriteLine(message);
}

public class Transform : Component {
	public Vector3 position;
}

public class BoxCollider : Component {
	public Vector3 center, size;
	public bool isTrigger;
}

public class Rigidbody : Component {
	public Vector3 force;
	public void AddForce (Vector3 force) => this.force += force;
}

public class AudioSource : Component {
	public float volume = 1;

	public void PlayOneShot (AudioClip clip, float volumeScale) {
		// volumeScale is ignored here; Unity scales the clip's loudness by it.
		if (volume != 0) Console.WriteLine("PlayOneShot " + clip.name);
	}
}

public class ParticleSystem : Component {
	public struct CollisionEvent {
		public Vector3 velocity;
	}

	// What the host hands over: this frame's collision events for each object.
	public Dictionary<GameObject, CollisionEvent[]> collisions = new();

	public int safeCollisionEventSize => collisions.Values.Select(e => e.Length).DefaultIfEmpty().Max();

	public int GetCollisionEvents (GameObject go, CollisionEvent[] collisionEvents) {
		int count = Math.Min(collisions[go].Length, collisionEvents.Length);
		Array.Copy(collisions[go], collisionEvents, count);
		return count;
	}
}

public class Texture : Object {}
public class AudioClip : Object {}
public record WaitForSeconds(float seconds);
public record struct Rect(float x, float y, float width, float height);

public record struct Vector3(float x, float y, float z) {
	public static Vector3 operator * (Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator + (Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion {
	public static Quaternion identity;
}

public class GUIStyle {
	public int fontSize;
	public static implicit operator GUIStyle (string name) => new GUIStyle();
}

public static class GUI {
	public static void DrawTexture (Rect position, Texture image) => Host.drawn.Add(image.name);
	public static void Label (Rect position, string text, GUIStyle style) => Host.drawn.Add("\"" + text + "\"");
	/// <summary>
	/// True only on the frame of a tap here, unlike Unity, which keeps returning true while the
	/// button is held.
	/// </summary>
	public static bool RepeatButton (Rect position, string text, GUIStyle style) => Button(position, text, style);

	public static bool Button (Rect position, string text, GUIStyle style) =>
		Host.tap is (float x, float y) && x >= position.x && x < position.x + position.width
		&& y >= position.y && y < position.y + position.height;
}

public static class Screen {
	public static int width = 1280, height = 720;
}

public static class Time {
	/// <summary>
	/// Fixed here, so Run turns seconds into a whole number of frames; Unity's deltaTime varies
	/// from frame to frame.
	/// </summary>
	public const float deltaTime = 0.02f;
}

public enum KeyCode { Escape = 27 }

// The host calls OnGUI once a frame, as its repaint.
public enum EventType { Repaint }

public class Event {
	public static Event current = new();
	public EventType type;
}

public static class Input {
	public static bool GetKeyDown (KeyCode key) => Host.key == key;
}

public static class Application {
	public static void OpenURL (string url) => Console.WriteLine("OpenURL " + url);

	public static void Quit () {
		Console.WriteLine("Quit");
		Host.quit = true;
	}
}

public static class PlayerPrefs {
	internal static Dictionary<string, int> prefs = new();
	public static int GetInt (string key) => prefs.GetValueOrDefault(key);
	public static void SetInt (string key, int value) => prefs[key] = value;
}

public static class Random {
	static System.Random random = new();
	public static int Range (int min, int max) => random.Next(min, max);
}
