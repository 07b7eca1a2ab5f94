// Stand-in for the host part of the Unity engine, which cannot run here: the live scene, the
// frames, the scene loads and the player's clicks and touches, as the start and the tests use
// them; `Show` prints what the screen holds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Engine
{
	/// <summary>Seconds of game time a frame.</summary>
	public const float Step = 1f / 60;
	const float Gravity = -9.81f;
	const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	internal static readonly List<GameObject> objects = new List<GameObject> ();
	internal static readonly List<GameObject> destroyed = new List<GameObject> ();
	static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
	internal static string pendingLevel;
	static bool touch;
	static Vector3 touchAt;

	public static string Scene { get; private set; }
	public static bool Quit { get; set; }

	/// <summary>The scripts of the scene left get OnDestroy first.</summary>
	public static void Load (string scene)
	{
		foreach (MonoBehaviour script in Live<MonoBehaviour> ())
			Send (script, "OnDestroy");
		objects.Clear ();
		touching.Clear ();
		pendingLevel = null;
		Scene = scene;
		Scenes.Build (scene);
		Console.WriteLine ($"Scene {scene} loaded");
	}

	/// <summary>Runs the frames, and one more where the last one loaded a scene, so that the new
	/// scene has started before the player's next move.</summary>
	public static void Run (int frames)
	{
		bool loaded = false;
		for (int i = 0; i < frames; i++)
			loaded = Frame ();
		if (loaded)
			Frame ();
	}

	/// <summary>Start once on each new script, physics, Update on every script; then the
	/// destroyed objects go and a scene load takes place. Says whether a scene was loaded.</summary>
	public static bool Frame ()
	{
		Time.time += Step;
		Input.down = touch && !Input.held;
		Input.held = touch;
		Input.mousePosition = touchAt;
		List<MonoBehaviour> scripts = Live<MonoBehaviour> ();
		foreach (MonoBehaviour script in scripts.Where (s => !s.started)) {
			script.started = true;
			Send (script, "Start");
		}
		StepPhysics ();
		foreach (MonoBehaviour script in scripts)
			Send (script, "Update");
		objects.RemoveAll (destroyed.Contains);
		destroyed.Clear ();
		if (pendingLevel == null)
			return false;
		Load (pendingLevel);
		return true;
	}

	/// <summary>Bodies fall; a trigger that comes to overlap another collider sends
	/// OnTriggerEnter to the scripts on the trigger's object.</summary>
	static void StepPhysics ()
	{
		foreach (Rigidbody body in Live<Rigidbody> ()) {
			body.velocity.y += Gravity * Step;
			body.transform.position.y += body.velocity.y * Step;
		}
		List<Collider> colliders = Live<Collider> ().Where (c => c.enabled).ToList ();
		foreach (Collider trigger in colliders.Where (c => c.isTrigger)) {
			foreach (Collider other in colliders.Where (c => c.gameObject != trigger.gameObject)) {
				if (!Overlap (trigger.transform, other.transform))
					touching.Remove ((trigger, other));
				else if (touching.Add ((trigger, other)))
					foreach (MonoBehaviour script in trigger.gameObject.components.OfType<MonoBehaviour> ().ToList ())
						Send (script, "OnTriggerEnter", other);
			}
		}
	}

	static bool Overlap (Transform a, Transform b) =>
		Math.Abs (a.position.x - b.position.x) <= (a.localScale.x + b.localScale.x) / 2
		&& Math.Abs (a.position.y - b.position.y) <= (a.localScale.y + b.localScale.y) / 2
		&& Math.Abs (a.position.z - b.position.z) <= (a.localScale.z + b.localScale.z) / 2;

	internal static List<T> Live<T> () => objects.SelectMany (o => o.components.OfType<T> ()).ToList ();

	static void Send (MonoBehaviour script, string method, params object[] args)
	{
		MethodInfo m = script.GetType ().GetMethod (method, Instance);
		if (m != null)
			Call (script, m, args);
	}

	/// <summary>An exception in a script is printed and the frame goes on.</summary>
	static void Call (MonoBehaviour script, MethodInfo m, object[] args)
	{
		try {
			m.Invoke (script, args.Length == 0 ? null : args);
		} catch (TargetInvocationException e) {
			Console.WriteLine ($"{e.InnerException.GetType ().Name} in {script.GetType ().Name}.{m.Name}: {e.InnerException.Message}");
		}
	}

	/// <summary>Presses a button wired to the public method handler of the scene's script that
	/// has one. A button whose Button the scripts disabled does not answer.</summary>
	public static void Click (string button, string handler, int? arg = null)
	{
		Button b = GameObject.Find (button)?.components.OfType<Button> ().FirstOrDefault ();
		if (b != null && !b.enabled) {
			Console.WriteLine ($"{button} does not answer");
			return;
		}
		foreach (MonoBehaviour script in Live<MonoBehaviour> ()) {
			MethodInfo m = script.GetType ().GetMethod (handler, BindingFlags.Instance | BindingFlags.Public);
			if (m == null)
				continue;
			if (m.GetParameters ().Length == 0)
				Call (script, m, new object[0]);
			else if (arg != null)
				Call (script, m, new object[] { arg.Value });
			else
				Console.WriteLine ($"{handler} takes a number");
			return;
		}
		Console.WriteLine ($"No script in {Scene} has {handler}");
	}

	/// <summary>Holds a touch at the world point x, y from the next frame on.</summary>
	public static void Touch (float x, float y)
	{
		touch = true;
		touchAt = new Vector3 (x, y, 0);
	}

	public static void Release () => touch = false;

	public static void Show ()
	{
		Console.WriteLine ($"Scene {Scene}");
		Console.WriteLine ("Canvases on: " + string.Join (", ", Live<Canvas> ().Where (c => c.enabled).Select (c => c.name)));
		foreach (Text t in Live<Text> ().Where (t => t.enabled))
			Console.WriteLine ($"Text {t.name}: \"{t.text.Replace ("\n", "\\n")}\"" + (t.color.Equals (Color.red) ? " red" : t.color.Equals (Color.green) ? " green" : ""));
		Console.WriteLine ("Buttons off: " + string.Join (", ", Live<Button> ().Where (b => !b.enabled).Select (b => b.name)));
		foreach (SpriteRenderer r in Live<SpriteRenderer> ().Where (r => r.enabled && r.sprite != null))
			Console.WriteLine ($"Sprite {r.name}: {r.sprite.name} at {r.transform.position}");
		Console.WriteLine ("PlayerPrefs: " + PlayerPrefs.Dump ());
	}
}
