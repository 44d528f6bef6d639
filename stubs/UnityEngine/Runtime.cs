// Stand-in for the Unity engine's components and services (cameras, audio, colliders, physics, input,
// time, application, player prefs, log, scenes, UI): only the members the game's scripts and the
// host call. Nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour { public float fieldOfView = 60; }
	public class Canvas : Behaviour { }
	public class AudioListener : Behaviour { }
	public class Projector : Behaviour { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; } = true;
		public void Pause() => isPlaying = false;
		public void UnPause() => isPlaying = true;
	}

	public class Collider : Behaviour { }
	public class MeshCollider : Collider { }
	public class SphereCollider : Collider { public float radius = 0.5f; }

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// The nearest enabled sphere on an active object that the ray meets; there are no meshes to meet
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (var sphere in Object.FindObjectsOfType<SphereCollider>())
			{
				if (!sphere.enabled) continue;
				var toCentre = sphere.transform.position - origin;
				float along = Vector3.Dot(toCentre, direction), miss = Vector3.Dot(toCentre, toCentre) - along * along;
				if (along < 0 || miss > sphere.radius * sphere.radius) continue;
				float distance = along - MathF.Sqrt(sphere.radius * sphere.radius - miss);
				if (distance < hitInfo.distance) hitInfo = new RaycastHit { collider = sphere, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}

	public enum KeyCode { Escape }

	// What the host gives for one frame
	public static class Input
	{
		internal static bool mouseDown, escapeUp;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetKeyUp(KeyCode key) => key == KeyCode.Escape && escapeUp;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class Screen { public static int sleepTimeout; }

	public static class Application
	{
		public static event Action quitting;
		public static string loadedLevelName => Engine.activeScene;
		public static void OpenURL(string url) => Debug.Log("Open URL: " + url);
		public static void Quit() => quitting?.Invoke();
	}

	// Kept in memory for the run
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class HideInInspector : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
		// Takes effect at the end of the frame; a scene the host did not register fails
		public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour { public bool interactable = true; }
	public class Slider : Behaviour
	{
		float sliderValue;
		public float maxValue = 1;
		public float value { get => sliderValue; set => sliderValue = Math.Clamp(value, 0, maxValue); }
	}
	public class Image : Behaviour
	{
		float fill = 1;
		public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
	}
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
		public RectTransform rectTransform => (RectTransform)transform;
	}
}
