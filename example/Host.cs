// The engine's part: loads scenes through SceneBuilder, runs frames, feeds scripted touches and keys,
// delivers the triggers and collisions that no physics engine makes here, and prints what happens.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Commands drive the game through Input, GUI.click, Engine.Send and Engine frames, and read it
	/// back as text from the methods that return strings.
	/// </summary>
	public class Host
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		/// <summary>Starts the game at the start screen. prefsFile keeps saved progress between runs (null: memory only).</summary>
		public Host(RuntimePlatform platform = RuntimePlatform.WindowsPlayer, string prefsFile = null, Action<string> output = null)
		{
			Engine.Reset();
			Engine.Output = output ?? Console.WriteLine;
			Application.platform = platform;
			PlayerPrefs.File = prefsFile;
			// SceneRequested is hooked up before the first LoadScene, so that load can build scene
			// 0 through SceneBuilder; the output, platform and prefs file are set before it as
			// well.
			Engine.SceneRequested = SceneBuilder.Build;
			Engine.LoadScene(0);
			// One frame lets the start screen draw once, which Press needs, since it reads the
			// buttons of GUI.LastFrame.
			Frames(1);
		}

		public void Frames(int count) { for (int i = 0; i < count; i++) Engine.Frame(); }

		public static GameObject Find(string path)
		{
			// A path such as Cameras/Camera1 is tried first, then any object whose name equals the
			// text. Failing both throws ArgumentException, which Program prints on a line starting
			// with ! before going on.
			return GameObject.Find(path) ?? Engine.Objects.FirstOrDefault(g => g.name == path)
				?? throw new ArgumentException("no object " + path);
		}

		/// <summary>A press at a GUI point (y down): a touch and mouse press for one frame, released the next.</summary>
		public void Click(float x, float y) { Hold(x, y, 1); }

		/// <summary>
		/// Hold(x, y, 1) drags over zero middle frames: a Began frame then an Ended frame, two in
		/// all. Hold(x, y, 3) adds two Stationary frames between them.
		/// </summary>
		public void Hold(float x, float y, int frames) { Drag(x, y, x, y, frames - 1); }

		/// <summary>A touch (and the mouse, button down) from one GUI point to another over the given frames, then released.</summary>
		public void Drag(float x1, float y1, float x2, float y2, int frames)
		{
			GUI.click = new Vector2(x1, y1);
			// GUI.click is in GUI coordinates (y down), while touches use screen coordinates (y
			// up), so each touch y is Screen.height minus the GUI y.
			Input.SetTouch(0, new Vector2(x1, Screen.height - y1), TouchPhase.Began);
			Engine.Frame();
			for (int i = 1; i <= frames; i++)
			{
				// Step i lies i/frames of the way along, so a drag from x 0 to 100 over 4 frames
				// touches 25, 50, 75 and 100. With frames 0 or less the loop is skipped, so there
				// is no division by zero.
				Input.SetTouch(0, new Vector2(x1 + (x2 - x1) * i / frames, Screen.height - y1 - (y2 - y1) * i / frames), x1 == x2 && y1 == y2 ? TouchPhase.Stationary : TouchPhase.Moved);
				Engine.Frame();
			}
			Input.SetTouch(0, new Vector2(x2, Screen.height - y2), TouchPhase.Ended);
			Engine.Frame();
		}

		/// <summary>Clicks the centre of the first button drawn (last frame) whose owner or label contains the text.</summary>
		public void Press(string owner, int nth = 0)
		{
			// A button matches when its kind starts with button, in any case, and its owner or its
			// label equals the text exactly. nth counts among the matches in LastFrame order, so
			// press D clicks HUD_Gearbox's drive button by its label.
			GUIDraw button = GUI.LastFrame.Where(d => d.kind.StartsWith("button", StringComparison.OrdinalIgnoreCase) && (d.owner == owner || d.what == owner)).ElementAtOrDefault(nth)
				?? throw new ArgumentException("no button " + owner + " #" + nth);
			Click(button.rect.center.x, button.rect.center.y);
		}

		public void Trigger(string obj, string other)
		{
			GameObject a = Find(obj), b = Find(other);
			// Each side gets the other's collider. The second send runs only if both objects still
			// test as alive, since the first handler may have destroyed one.
			Engine.Send(a, "OnTriggerEnter", ColliderOf(b));
			if (a && b) Engine.Send(b, "OnTriggerEnter", ColliderOf(a));
		}

		public void Collide(string obj, string other, float speed)
		{
			GameObject a = Find(obj), b = Find(other);
			Engine.Send(a, "OnCollisionEnter", Hit(b, a, speed));
			if (a && b) Engine.Send(b, "OnCollisionEnter", Hit(a, b, speed));
		}

		static Collider ColliderOf(GameObject go) { return go.GetComponent<Collider>() ?? go.AddComponent<BoxCollider>(); }

		static Collision Hit(GameObject other, GameObject self, float speed)
		{
			// The speed lies on z alone, so relativeVelocity.magnitude equals its absolute value.
			// The one contact point is the receiver's own position.
			return new Collision { collider = ColliderOf(other), relativeVelocity = new Vector3(0, 0, speed), contacts = new[] { new ContactPoint { point = self.transform.position } } };
		}

		public string Screen_() { return string.Join("\n", GUI.LastFrame.Select(d => d.ToString())); }

		public string Scene()
		{
			return "scene " + Application.loadedLevel + ": " + string.Join(", ", Engine.Objects.Where(g => g.transform.parent == null && g.activeSelf).Select(g => g.name));
		}

		public string Where(string obj)
		{
			GameObject go = Find(obj);
			Rigidbody body = go.GetComponent<Rigidbody>();
			return obj + " at " + go.transform.position + (go.activeInHierarchy ? "" : " (hidden)")
				+ (body ? " speed " + body.velocity.magnitude.ToString("0.00", Inv) + (body.isKinematic ? " (held)" : "") : "")
				+ " turned " + go.transform.eulerAngles + (go.GetComponent<Camera>() is Camera cam ? (cam.enabled ? " camera on" : " camera off") : "")
				+ string.Concat(go.GetComponents<Component>().Select(c => c.GetType().GetField("target")?.GetValue(c)).OfType<Transform>().Select(t => " following " + t.root.name + "/" + t.name));
		}

		public string Prefs() { return string.Join("\n", PlayerPrefs.All.Select(p => p.Key + " = " + p.Value)); }

		public string GooglePlayState()
		{
			GooglePlayManager m = Singletone<GooglePlayManager>.instance;
			return "connection " + GooglePlayConnection.state
				+ string.Concat(m.scores.Select(s => "\nscore " + s.Key + " = " + s.Value))
				+ string.Concat(m.achievementSteps.Select(s => "\nachievement " + s.Key + " = " + s.Value))
				+ string.Concat(m.unlockedAchievements.Select(id => "\nunlocked " + id));
		}

		/// <summary>Runs one script line; returns what it prints.</summary>
		public string Run(string line)
		{
			string[] a = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (a.Length == 0 || a[0].StartsWith("#")) return null;
			// A missing argument throws IndexOutOfRangeException and a bad number throws
			// FormatException; Program catches only ArgumentException.
			float F(int i) { return float.Parse(a[i], Inv); }
			switch (a[0])
			{
				case "frames": Frames(int.Parse(a[1], Inv)); return null;
				// Seconds become frames, rounded up: if Time.frameLength were 0.5, wait 1.2 would
				// run ceil(2.4) = 3 frames.
				case "wait": Frames((int)Math.Ceiling(F(1) / Time.frameLength)); return null;
				case "click": Click(F(1), F(2)); return null;
				case "press": Press(a[1], a.Length > 2 ? int.Parse(a[2], Inv) : 0); return null;
				case "hold": Hold(F(1), F(2), int.Parse(a[3], Inv)); return null;
				case "drag": Drag(F(1), F(2), F(3), F(4), int.Parse(a[5], Inv)); return null;
				case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), a[1], true)); Engine.Frame(); return null;
				case "axis": Input.SetAxis(a[1], F(2)); return null;
				case "tilt": Input.acceleration = new Vector3(F(1), 0, 0); return null;
				case "screen": return Screen_();
				case "trigger": Trigger(a[1], a[2]); return null;
				case "collide": Collide(a[1], a[2], F(3)); return null;
				case "where": return Where(a[1]);
				case "move": Find(a[1]).transform.position = new Vector3(F(2), F(3), F(4)); return null;
				case "prefs": return Prefs();
				case "gplay": return GooglePlayState();
				case "scene": return Scene();
				case "echo": return string.Join(" ", a.Skip(1));
				default: throw new ArgumentException("unknown command " + a[0]);
			}
		}
	}
}
