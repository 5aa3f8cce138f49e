// Engine stand-in: time, input, screen, GUI (draws recorded, not rendered), application, saved
// preferences, resources (blank placeholders) and logging. Only the members that src/ calls,
// plus the few that the host example uses to feed input and read what is on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		/// <summary>Length of one frame in real seconds; the host may change it.</summary>
		public static float frameLength = 0.02f;
		internal static void Reset() { deltaTime = time = 0f; timeScale = 1f; }
		internal static void Advance()
		{
			deltaTime = frameLength * timeScale;
			time += deltaTime;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode { None, Space, Escape, Return, LeftArrow, RightArrow, UpArrow, DownArrow }

	/// <summary>Input fed by the host: touches, mouse and keys of the current frame.</summary>
	public static class Input
	{
		static readonly List<Touch> touchList = new List<Touch>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static bool mouseDown, mouseUp;
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static float GetAxis(string axis) { float v; return axes.TryGetValue(axis, out v) ? v : 0f; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		/// <summary>Host: a finger at a point (engine coordinates, y up) in the given phase this frame; deltaPosition is how far it moved since the last frame.</summary>
		public static void SetTouch(int fingerId, Vector2 position, TouchPhase phase)
		{
			int last = touchList.FindIndex(t => t.fingerId == fingerId);
			Vector2 delta = last < 0 ? Vector2.zero : position - touchList[last].position;
			touchList.RemoveAll(t => t.fingerId == fingerId);
			touchList.Add(new Touch { fingerId = fingerId, position = position, deltaPosition = delta, phase = phase });
			mousePosition = new Vector3(position.x, position.y, 0f);
			mouseDown |= phase == TouchPhase.Began;
			mouseUp |= phase == TouchPhase.Ended;
		}
		public static void PressKey(KeyCode key) { keysDown.Add(key); }
		public static void SetAxis(string axis, float value) { axes[axis] = value; }
		internal static void EndFrame()
		{
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touchList.Count; i++) { Touch t = touchList[i]; t.phase = TouchPhase.Stationary; touchList[i] = t; }
			keysDown.Clear(); mouseDown = mouseUp = false;
		}
		internal static void Reset() { touchList.Clear(); keysDown.Clear(); axes.Clear(); mouseDown = mouseUp = false; acceleration = Vector3.zero; }
	}

	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;
		public static ScreenOrientation orientation;
		public static int sleepTimeout;
	}

	public static class QualitySettings { public static int vSyncCount; }

	public enum RuntimePlatform { WindowsPlayer, Android, IPhonePlayer }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static bool isEditor;
		public static void LoadLevel(int index) { Engine.RequestScene(index); }
		public static void OpenURL(string url) { Engine.Log("[url] open " + url); }
	}

	public static class Debug { public static void Log(object message) { Engine.Log("[log] " + message); } }

	public enum AndroidActivityIndicatorStyle { DontShow, Large, InversedLarge, Small, InversedSmall }
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { Engine.Log("[device] activity indicator"); }
	}

	/// <summary>Saved values, kept in memory and written to a file so progress lasts between runs.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;
		/// <summary>Host: the file that holds the values (loaded now, written on each change); null keeps them in memory.</summary>
		public static string File
		{
			get { return file; }
			set
			{
				file = value; values.Clear();
				if (file == null || !System.IO.File.Exists(file)) return;
				foreach (string line in System.IO.File.ReadAllLines(file))
				{
					int eq = line.IndexOf('=');
					if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
			}
		}
		public static IEnumerable<KeyValuePair<string, string>> All { get { return values.OrderBy(v => v.Key, StringComparer.Ordinal); } }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v; int i; return values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { string v; return values.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value.Replace("\n", " ")); }
		public static void Save() { if (file != null) System.IO.File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value)); }
		static void Set(string key, string value) { values[key] = value; Save(); }
	}

	public class Texture : Object { public int width = 256, height = 256; }
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public void SetPixel(int x, int y, Color color) { }
		public void Apply() { }
	}
	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public void SetFloat(string property, float value) { }
	}
	public class AudioClip : Object { }

	public static class Resources
	{
		/// <summary>Blank placeholders: audio paths give a silent clip, anything else a blank texture.</summary>
		public static Object Load(string path)
		{
			Object o = path.StartsWith("Audio", StringComparison.OrdinalIgnoreCase) || path.StartsWith("Sound", StringComparison.OrdinalIgnoreCase) ? new AudioClip() : (Object)new Texture2D();
			o.name = path;
			return o;
		}
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyleState { public Texture2D background; }
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
	}
	public class GUISkin { public GUIStyle button = new GUIStyle(); }

	/// <summary>What the GUI drew in a frame: kind (button/texture/label), its rect, texture or text, and who drew it.</summary>
	public class GUIDraw
	{
		public string kind, what, owner;
		public Rect rect;
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0,-7} {1,-28} x={2:0} y={3:0} w={4:0} h={5:0}  {6}", kind, owner, rect.x, rect.y, rect.width, rect.height, what); }
	}

	/// <summary>Immediate-mode GUI: records draws; a button is pressed when the host's click of this frame falls in its rect (GUI coordinates, y down).</summary>
	public static class GUI
	{
		public static int depth;
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin = new GUISkin();
		static readonly Dictionary<MonoBehaviour, int> depths = new Dictionary<MonoBehaviour, int>();
		static List<GUIDraw> drawing = new List<GUIDraw>();
		static string owner;
		/// <summary>The draws of the last finished frame.</summary>
		public static List<GUIDraw> LastFrame { get; private set; } = new List<GUIDraw>();
		/// <summary>Host: a click in GUI coordinates for the coming frame; the first button under it takes it.</summary>
		public static Vector2? click;
		static Vector2? pendingClick;

		public static void DrawTexture(Rect position, Texture image) { Record("texture", position, image == null ? "-" : image.name); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }
		public static void Label(Rect position, string text) { Record("label", position, text); }
		public static bool Button(Rect position, string text) { return Press(position, text); }

		static bool Press(Rect position, string what)
		{
			bool pressed = pendingClick.HasValue && position.Contains(pendingClick.Value);
			if (pressed) pendingClick = null;
			Record(pressed ? "BUTTON*" : "button", position, what);
			return pressed;
		}
		static void Record(string kind, Rect position, string what) { drawing.Add(new GUIDraw { kind = kind, rect = position, what = what, owner = owner }); }

		internal static int DepthOf(MonoBehaviour b) { int d; return depths.TryGetValue(b, out d) ? -d : 0; }
		internal static void BeginFrame() { drawing = new List<GUIDraw>(); pendingClick = click; click = null; }
		internal static void BeginCall(MonoBehaviour b) { depth = 0; matrix = Matrix4x4.identity; color = Color.white; owner = b.GetType().Name; }
		internal static void EndCall(MonoBehaviour b) { depths[b] = depth; }
		internal static void EndFrame() { LastFrame = drawing; }
		internal static void Reset() { depths.Clear(); drawing = new List<GUIDraw>(); LastFrame = new List<GUIDraw>(); click = pendingClick = null; depth = 0; }
	}

	public static class GUIUtility
	{
		/// <summary>Nothing is rendered: the rotation is only kept in GUI.matrix.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix = Matrix4x4.TRS(new Vector3(pivotPoint.x, pivotPoint.y, 0f), Quaternion.Euler(0f, 0f, angle), Vector3.one);
		}
	}

	public interface ILocalUser { void Authenticate(Action<bool> callback); }

	/// <summary>The platform's social service: no service here, sign-in is refused.</summary>
	public static class Social
	{
		class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback) { Engine.Log("[social] authenticate: no service"); callback?.Invoke(false); }
		}
		public static ILocalUser localUser { get; } = new LocalUser();
		public static void ShowLeaderboardUI() { Engine.Log("[social] leaderboard UI"); }
	}
}
