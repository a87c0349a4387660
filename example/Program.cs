// The start: loads a scene, runs it at 60 frames a second with the input given on the command
// line, and prints what the game did.
//   dotnet run --project example -- SCENE STEP...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static int Main(string[] args)
	{
		// Names lists Race seven times, hence Distinct; no arguments or an unknown scene exits
		// with code 2.
		if (args.Length == 0 || !Scenes.Names.Contains(args[0]))
		{
			Console.WriteLine("usage: SCENE STEP...  scenes: " + string.Join(", ", Scenes.Names.Distinct()));
			Console.WriteLine("steps: wait:S call:METHOD click:X:Y touch:X:Y key:NAME hold:NAME:S hit:TAG stay:TAG:S enter:TAG pref:KEY=VALUE");
			return 2;
		}
		Scenes.Load(args[0]);
		Host.Frame();
		foreach (string step in args.Skip(1)) Step(step.Split(':'));
		Report();
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>
	/// Parses with the invariant culture, so 0.5 means a half in any locale; a malformed number
	/// throws FormatException.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Step(string[] s)
	{
		switch (s[0])
		{
			case "wait": Host.Run(F(s[1])); return;
			case "call": Call(s[1]); break;
			// click and touch take fractions of the screen: click:0.5:0.25 on the 800 by 480
			// default is the point (400, 120). The click waits in Host.Click until a GUI.Button
			// containing it takes it.
			case "click": Host.Click = new Vector2(F(s[1]) * Screen.width, F(s[2]) * Screen.height); break;
			case "touch": Host.Touches.Add(new Vector2(F(s[1]) * Screen.width, F(s[2]) * Screen.height)); break;
			case "key": Host.Pressed.Add(s[1]); break;
			// hold keeps the key down for S seconds, then releases it with no frame after.
			case "hold":
				Host.Held.Add(s[1]);
				Host.Run(F(s[2]));
				Host.Held.Remove(s[1]);
				return;
			case "hit": Contact("OnCollisionEnter", s[1], (t, o) => Host.Collide(t, o, o.transform.position)); break;
			case "enter": Contact("OnTriggerEnter", s[1], Host.TriggerEnter); break;
			case "stay":
				// One send and one frame per sixtieth of a second, rounded: stay:Girl:0.5 gives 30
				// of each.
				for (int i = 0; i < Math.Round(F(s[2]) * 60); i++)
				{
					Contact("OnTriggerStay", s[1], Host.TriggerStay);
					Host.Frame();
				}
				return;
			// The split also cut the value at any ':', so the pieces are joined back: pref:url=a:b
			// stores a:b. No frame follows.
			case "pref": Pref(string.Join(":", s.Skip(1))); return;
			default: throw new ArgumentException("unknown step: " + string.Join(":", s));
		}
		Host.Frame();
	}

	// A uGUI button: the public method of that name on the scene's scripts; an argument of a
	// script's type is the scene's object of that type.
	static void Call(string method)
	{
		// Only each active object's own scripts are taken, not its children's; the list is fixed
		// before the call, so objects the call creates are not searched.
		foreach (MonoBehaviour b in Host.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponentsInChildren<MonoBehaviour>().Where(b => b.gameObject == g)).ToList())
		{
			// The first script in object order with a public method of that name is invoked, and
			// the search stops.
			MethodInfo m = b.GetType().GetMethod(method);
			if (m == null) continue;
			m.Invoke(b, m.GetParameters().Select(p => (object)UnityEngine.Object.FindObjectOfType(p.ParameterType)).ToArray());
			return;
		}
		Console.WriteLine("no script has " + method);
	}

	// A contact with the object tagged TAG (the active one first), handed to the scripts that handle it.
	static void Contact(string message, string tag, Action<GameObject, GameObject> send)
	{
		// OrderBy is stable: the earliest active object with the tag wins, and an inactive one is
		// used only when no active one has the tag.
		GameObject other = Host.Objects.OrderBy(g => !g.activeInHierarchy).FirstOrDefault(g => g.tag == tag);
		if (other == null) { Console.WriteLine("nothing is tagged " + tag); return; }
		// The tagged object is the other side for every target and never receives the contact
		// itself.
		foreach (GameObject target in Host.Objects.Where(g => g != other && g.activeInHierarchy && Host.Handles(g, message)).ToList())
			send(target, other);
	}

	// KEY=VALUE stores a whole number as an int and one with a decimal point as a float, unless
	// the key holds a string or VALUE is quoted.
	static void Pref(string kv)
	{
		// Only the first '=' splits, so pref:a=b=c stores b=c under a.
		string key = kv.Substring(0, kv.IndexOf('=')), value = kv.Substring(kv.IndexOf('=') + 1);
		int n;
		float x;
		// && binds tighter than ||: a quoted value, or a key already holding a non-empty string,
		// stays a string, so pref:name=5 over name=Bob stores "5". GetString gives "" for int and
		// float keys, so those can change type.
		if (value.StartsWith("\"") || PlayerPrefs.HasKey(key) && PlayerPrefs.GetString(key) != "") PlayerPrefs.SetString(key, value.Trim('"'));
		else if (int.TryParse(value, out n)) PlayerPrefs.SetInt(key, n);
		else if (value.Contains(".") && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out x)) PlayerPrefs.SetFloat(key, x);
		else PlayerPrefs.SetString(key, value);
	}

	static void Report()
	{
		Console.WriteLine("== drawn by the last OnGUI pass");
		foreach (Drawing d in Host.Drawn) Console.WriteLine("  " + d);
		Console.WriteLine("== active objects");
		foreach (GameObject g in Host.Objects.Where(g => g.activeInHierarchy)) Console.WriteLine("  " + Describe(g));
		Console.WriteLine("== sounds played: " + string.Join(", ", Host.Played));
		Console.WriteLine("== URLs opened: " + string.Join(", ", Host.Opened));
		Console.WriteLine("== scenes loaded: " + string.Join(", ", Scenes.Loaded) + (Host.Quit ? "; quit" : ""));
		Console.WriteLine("== ads shown: " + string.Join(", ", AdNetworks.Shown));
		Console.WriteLine("== time scale " + Time.timeScale + ", listener volume " + AudioListener.volume + (AudioListener.pause ? ", paused" : ""));
		Console.WriteLine("== PlayerPrefs");
		foreach (KeyValuePair<string, object> pref in Host.Prefs) Console.WriteLine("  " + pref.Key + " = " + pref.Value);
	}

	static string Describe(GameObject g)
	{
		Transform t = g.transform;
		// Only what differs from a fresh object is appended, so a plain untagged object at the
		// origin prints as its name alone.
		string s = g.name + (g.tag != "Untagged" ? " [" + g.tag + "]" : "");
		if (t.position != Vector3.zero) s += " at " + t.position;
		if (t.rotation.eulerAngles != Vector3.zero) s += " turned " + t.rotation;
		if (t.localScale != Vector3.one) s += " scale " + t.localScale;
		Text text = g.GetComponent<Text>();
		if (text != null && text.text != null) s += " text \"" + text.text + "\"";
		WheelCollider w = g.GetComponent<WheelCollider>();
		if (w != null) s += string.Format(" steer {0:F1} motor {1:F1} brake {2:F1}", w.steerAngle, w.motorTorque, w.brakeTorque);
		Camera cam = g.GetComponent<Camera>();
		if (cam != null) s += " field of view " + cam.fieldOfView;
		MeshRenderer r = g.GetComponent<MeshRenderer>();
		if (r != null) s += " colour " + r.material.color;
		MeshFilter mf = g.GetComponent<MeshFilter>();
		if (mf != null && mf.mesh != null) s += " mesh of " + mf.mesh.vertices.Length + " vertices";
		Rigidbody rb = g.GetComponent<Rigidbody>();
		if (rb != null) s += rb.useGravity ? " falls" : " held";
		Collider c = g.GetComponent<Collider>();
		// Wheel colliders are skipped, as the steer, motor and brake line above covers them.
		if (c != null && !(c is WheelCollider)) s += c.enabled ? " collider on" : " collider off";
		bl_MiniMapItem item = g.GetComponent<bl_MiniMapItem>();
		if (item != null && item.hidden) s += " (minimap icon hidden)";
		Behaviour off = g.GetComponent<MonoBehaviour>();
		if (off != null && !off.enabled) s += " (" + off.GetType().Name + " off)";
		return s;
	}
}
