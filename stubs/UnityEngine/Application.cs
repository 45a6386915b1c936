// Stands in for Unity's engine: the screen, the clock, the application and the frame loop (Host)
// that Unity's player runs. The host sets the screen and the platform directly.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public enum ScreenOrientation
	{
		AutoRotation
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
		public static float dpi = 160;
		public static ScreenOrientation orientation;
	}

	public static class Time
	{
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		// The scene is built at the end of the frame, through the host's Host.BuildScene.
		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			Host.levelToLoad = name;
		}
	}

	// The frame loop of Unity's player, at 50 frames a second.
	public static class Host
	{
		public const float FrameTime = 0.02f;
		public static Action<string> BuildScene;
		internal static string levelToLoad;
		static int frames;

		public static void Load(string name)
		{
			GameObject.scene.Clear();
			frames = 0;
			Time.timeSinceLevelLoad = 0;
			BuildScene(name);
		}

		// Calls each behaviour's Start once before its first frame, then FixedUpdate, Update and OnGUI.
		public static void Frame()
		{
			Time.timeSinceLevelLoad = ++frames * FrameTime;
			MonoBehaviour[] behaviours = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			GUI.Calls.Clear();
			foreach (string message in new[] { "FixedUpdate", "Update", "OnGUI" })
			{
				foreach (MonoBehaviour behaviour in behaviours)
				{
					Send(behaviour, message);
				}
			}
			Input.EndFrame();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				Load(name);
			}
		}

		// As Unity does, an exception in a script is logged and the frame goes on.
		static void Send(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				method?.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
