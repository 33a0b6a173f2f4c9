// A plain stand-in of the Unity engine's API, not the engine: only the members that the scripts call, each
// doing the plain thing. The host (the example or a test) lays out the scenes and sends the messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
#pragma warning disable 660, 661

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }
		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		// As in Unity, a destroyed object equals null and is false.
		public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => Alive(o);
		/// <summary>
		/// Gives a new empty GameObject with the original's name plus "(Clone)" and the original's
		/// tag, copying no components or children; Unity clones the whole object with its
		/// components and children.
		/// </summary>
		public static Object Instantiate(Object original) => new GameObject(original.name + "(Clone)") { tag = ((GameObject)original).tag };
		/// <summary>
		/// Takes effect at once, removing the object and its children from the scene; Unity
		/// destroys an object at the end of the frame.
		/// </summary>
		public static void Destroy(Object o) {
			if (o is GameObject g && g) {
				foreach (Transform child in g.transform.children.ToArray()) Destroy(child.gameObject);
				g.transform.parent = null;
				GameObject.scene.Remove(g);
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
		}
		public static T[] FindObjectsOfType<T>() where T : Object => GameObject.scene.OfType<T>().Concat(GameObject.scene.SelectMany(g => g.components.OfType<T>())).ToArray();
		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new();
		internal List<Component> components = new();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public Component AddComponent(Type type) { Component c = (Component)Activator.CreateInstance(type); c.gameObject = this; components.Add(c); return c; }
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		// Calls the method, whatever its access, on each script of this object.
		public void SendMessage(string method, object value = null) { foreach (Component c in components.ToArray()) Call(c, method, value); }
		internal static void Call(object target, string method, object value) {
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(target, m.GetParameters().Length > 0 ? new[] { value } : null);
		}
		/// <summary>
		/// Also finds inactive objects; Unity's GameObject.Find returns only active ones, so the
		/// example's check of the hidden LevelSelectionMenu works only here.
		/// </summary>
		public static GameObject Find(string name) => scene.Find(g => g.name == name);
		public static GameObject FindWithTag(string tag) => scene.Find(g => g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public bool CompareTag(string tag) => gameObject.tag == tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
	}
	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour {
		static List<(DateTime due, MonoBehaviour target, string method)> invokes = new();
		public void Invoke(string method, float time) => invokes.Add((DateTime.Now.AddSeconds(time), this, method));
		// The host's frame loop: waits for each pending Invoke's time, then calls its method.
		public static void RunInvokes() {
			foreach (var i in invokes.OrderBy(i => i.due).ToArray()) {
				Thread.Sleep(TimeSpan.FromTicks(Math.Max(0, (i.due - DateTime.Now).Ticks)));
				invokes.Remove(i);
				GameObject.Call(i.target, i.method, null);
			}
		}
	}

	public class Transform : Component {
		internal List<Transform> children = new();
		Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent { get => parentTransform; set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); } }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public Transform FindChild(string name) => children.Find(c => c.name == name);
	}

	public record struct Vector3(float x, float y, float z) {
		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}
	public record struct Quaternion(float x, float y, float z, float w);
	public class Camera : Behaviour { }
	public class Canvas : Behaviour { public Camera worldCamera; }
	public enum LightShadows { None, Hard }
	public class Light : Behaviour { public LightShadows shadows; }
	public class Material : Object { }
	public class Renderer : Component { public Material material; public Rendering.ShadowCastingMode shadowCastingMode; public bool receiveShadows; }
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class Collider : Component { }
	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}
	public class AsyncOperation { }
	public class HideInInspector : Attribute { }

	public static class Resources {
		// Missing art: a blank placeholder prefab, outside the scene, named after the path's last part.
		public static Object Load(string path) {
			GameObject g = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			GameObject.scene.Remove(g);
			return g;
		}
		public static void UnloadUnusedAssets() { }
	}
	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel(int index) {
			foreach (GameObject g in GameObject.scene.ToArray()) Object.Destroy(g);
			loadedLevel = index;
		}
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in this dictionary, and Save does nothing; Unity keeps them on disk
		/// between runs. In both, a missing key gives 0.
		/// </summary>
		static Dictionary<string, int> ints = new();
		public static void SetInt(string key, int value) => ints[key] = value;
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void Save() { }
	}
	// A device stand-in: this machine's memory, and no GPU.
	public static class SystemInfo {
		public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
		public static int graphicsMemorySize => 0;
		public static bool supportsShadows => true;
	}
}

namespace UnityEngine.Rendering { public enum ShadowCastingMode { Off, On } }
namespace UnityEngine.SocialPlatforms.GameCenter { }

namespace UnityEngine.UI {
	public class Graphic : MonoBehaviour {
		// The fade is instant here; the alpha can be read back.
		public float alpha = 1;
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
	}
	public class Text : Graphic { public string text; }
	public class Image : Graphic { }
	public class Slider : MonoBehaviour { public float value; }
}
