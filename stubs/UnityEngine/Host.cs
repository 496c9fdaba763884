// Not Unity API: the host side of the engine stand-in, used by the example program and the tests
// to run frames, click, load scenes and reset everything.
using System;
using System.Collections.Generic;
using Together;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Host
	{
		// Backs Application.internetReachability.
		public static NetworkReachability Reachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		// Raised after a scene switch, once its builder has run.
		public static event Action<string> SceneLoaded;

		internal static void RaiseSceneLoaded(string name)
		{
			if (SceneLoaded != null)
				SceneLoaded(name);
		}

		// Called when LoadSceneAsync(name) switches to that scene, after every object is destroyed.
		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }

		public static void Reset()
		{
			Engine.DestroyAll();
			Engine.loads.Clear();
			Engine.scenes.Clear();
			Engine.sceneName = "";
			Engine.frame = 0;
			Engine.time = 0;
			Engine.accumulator = 0;
			SceneLoaded = null;
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Time.delta = Engine.FixedStep;
			Random.InitState(1);
			Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Application.runInBackground = false;
			Application.LastOpenedURL = null;
			Screen.sleepTimeout = 0;
			Advertisement.Ready = true;
			Advertisement.NextResult = ShowResult.Finished;
			TGSDK.Reset();
		}

		public static void Frame(float dt = 0.02f) { Engine.Frame(dt); }

		public static void Frames(int n, float dt = 0.02f)
		{
			for (int i = 0; i < n; i++)
				Engine.Frame(dt);
		}

		// Runs frames until cond holds; false if it still does not after maxFrames.
		public static bool RunUntil(Func<bool> cond, int maxFrames = 100000, float dt = 0.02f)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (cond())
					return true;
				Engine.Frame(dt);
			}
			return cond();
		}

		// NGUI click: OnPress(true), OnPress(false), OnClick(). Not delivered to inactive objects
		// or when the object's UIButton is disabled.
		public static bool Click(GameObject go)
		{
			if (!Pressable(go))
				return false;
			Engine.SendAll(go, "OnPress", true);
			Engine.SendAll(go, "OnPress", false);
			Engine.SendAll(go, "OnClick", null);
			return true;
		}

		// OnPress(down) only. A release still reaches a button that was disabled while held.
		public static bool Press(GameObject go, bool down)
		{
			if (down ? !Pressable(go) : go == null || !go.activeInHierarchy)
				return false;
			Engine.SendAll(go, "OnPress", down);
			return true;
		}

		static bool Pressable(GameObject go)
		{
			if (go == null || !go.activeInHierarchy)
				return false;
			UIButton button = go.GetComponent<UIButton>();
			return button == null || button.isEnabled;
		}

		// OnApplicationFocus(focus) to every active object.
		public static void Focus(bool focus)
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					Engine.SendAll(go, "OnApplicationFocus", focus);
		}

		// Calls a method by name (public or not) on every component of go, passing arg when it takes one,
		// as a native plugin's message does. False when no component has it.
		public static bool SendMessage(GameObject go, string method, object arg = null)
		{
			bool any = false;
			foreach (Component c in go.components.ToArray())
				if (!c.destroyed && Engine.Send(c, method, arg))
					any = true;
			return any;
		}

		// Live objects, active or not.
		public static List<GameObject> Objects
		{
			get { return Engine.objects.FindAll(o => !o.destroyed); }
		}

		// A live object by name, active or not.
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => !o.destroyed && o.name == name);
		}
	}
}
