// Stand-in for the Unity engine, which is not rebuilt: only what src/ and example/ call.
using System.Collections.Concurrent;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2(float x, float y)
	{
		public float x = x, y = y;
	}

	public struct Vector3(float x, float y, float z = 0)
	{
		public float x = x, y = y, z = z;
		public static Vector3 zero => default;
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => new Vector3(x / magnitude, y / magnitude, z / magnitude);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public class Camera {}

	public class Font(string name)
	{
		public string name = name;
	}

	public class GameObject
	{
		readonly List<Component> components = new();
		public readonly RectTransform transform;
		public GameObject() { transform = AddComponent<RectTransform>(); }
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Sends Awake, OnEnable and Start on every true call and ignores false, whereas Unity
		/// sends Awake only once and calls OnDisable on deactivation.
		/// </summary>
		public void SetActive(bool value)
		{
			if (value)
				foreach (var behaviour in components.OfType<MonoBehaviour>())
					foreach (var message in new[] { "Awake", "OnEnable", "Start" })
						behaviour.Call(message);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public RectTransform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class RectTransform : Component
	{
		readonly List<RectTransform> children = new();
		public Vector2 position, sizeDelta, anchoredPosition;
		public void SetParent(RectTransform parent) => parent.children.Add(this);
		public RectTransform GetChild(int index) => children[index];
	}

	public static class RectTransformUtility
	{
		/// <summary>
		/// Ignores camera and pivot and always returns true, whereas Unity can return false.
		/// </summary>
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
			return true;
		}
	}

	public class MonoBehaviour : Component
	{
		readonly List<Timer> timers = new();
		internal void Call(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		/// <summary>
		/// Fires on a thread-pool timer, not on Unity's main thread.
		/// </summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			timers.Add(new Timer(_ => Call(methodName), null, TimeSpan.FromSeconds(time), TimeSpan.FromSeconds(repeatRate)));
	}

	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new();
		/// <summary>
		/// An undefined axis gives 0 here, whereas Unity throws.
		/// </summary>
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class PlayerPrefs
	{
		static readonly ConcurrentDictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public RectTransform rectTransform => transform;
	}

	public class Text : Component
	{
		public string text;
		public Font font;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position;
		public Camera pressEventCamera;
	}

	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
