// Stand-in for Unity's runtime services: Time, Debug, Application, Screen, coroutines, scene loading.
using System;
using System.Collections;

namespace UnityEngine
{
	public static class Time
	{
		internal static float delta = 0.02f;

		// The frame's delta times timeScale; inside FixedUpdate the fixed step, 0.02.
		public static float deltaTime { get { return delta; } }
		// Scaled seconds since the host started.
		public static float time { get { return (float)Engine.time; } }
		public static float timeScale { get; set; } = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		public static bool runInBackground { get; set; }

		// Set by the host (Host.Reachability).
		public static NetworkReachability internetReachability { get { return Host.Reachability; } }

		// For tests: the last URL passed to OpenURL.
		public static string LastOpenedURL { get; internal set; }

		public static void OpenURL(string url)
		{
			LastOpenedURL = url;
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public sealed class WaitForEndOfFrame
	{
	}

	// A running coroutine; stepped by the frame loop.
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool endOfFrame;
		internal int frame;
	}

	public class AsyncOperation
	{
		internal string sceneName;

		public float progress { get; internal set; }
		public bool isDone { get; internal set; }

		// Checked at the end of each frame; when true the scene switches.
		public bool allowSceneActivation { get; set; } = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		// Progress is 0.9 at once; the load completes at the end of a frame once activation is allowed.
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			AsyncOperation op = new AsyncOperation { sceneName = sceneName, progress = 0.9f };
			Engine.loads.Add(op);
			return op;
		}

		public static Scene GetActiveScene() { return new Scene { name = Engine.sceneName }; }
	}
}

namespace UnityEngine.UI
{
	// The game imports this namespace but uses nothing from it.
	internal static class Placeholder
	{
	}
}
