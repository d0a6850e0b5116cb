// Stand-in for Unity's runtime services (PlayerPrefs, Application, Time, WaitForSeconds) and for
// its player loop. PlayerLoop.Frame is not Unity's: the host calls it once a frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	/// <summary>Records what the scripts ask for; no scene is built.</summary>
	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName = "";
		public static bool quitRequested;
		public static string openedURL;

		/// <summary>Ends the current scene: its objects get no more messages, coroutines or invokes.</summary>
		public static void LoadLevel(string name)
		{
			PlayerLoop.scene.Clear();
			loadedLevelName = name;
			Time.timeSinceLevelLoad = 0;
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}
	}

	public static class Time
	{
		internal const float fixedDeltaTime = 0.02f;

		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }

		internal static float time;

		public static float timeSinceLevelLoad { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class PlayerLoop
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();

		/// <summary>
		/// One frame that lasted the given real seconds: Main and Start once for each new script, then
		/// FixedUpdate (not while the time scale is 0), Update, and the invokes and coroutines that are due.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (var behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Send("Main");
				behaviour.Send("Start");
			}
			if (Time.timeScale != 0)
				foreach (var behaviour in Behaviours()) behaviour.Send("FixedUpdate");
			foreach (var behaviour in Behaviours()) behaviour.Send("Update");
			foreach (var behaviour in Behaviours()) behaviour.Resume();
		}

		static List<MonoBehaviour> Behaviours() =>
			scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
	}
}
