// The start: does Unity's part for one level and the menu's Play button. It builds the scene's
// objects, steps frames (Awake, Start, Update, and OnTriggerEnter2D or OnCollisionEnter2D when two
// objects meet) with the frame's time and input, and prints what the game answered.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

static class Program {
	/// <summary>
	/// Every component added through Add, in the order it was added; each frame updates them in
	/// this order.
	/// </summary>
	static readonly List<Component> parts = new List<Component>();
	/// <summary>
	/// Components that have had Start; a part gets Start on the first frame it is found active and
	/// enabled, just before its first Update.
	/// </summary>
	static readonly HashSet<Component> started = new HashSet<Component>();
	/// <summary>
	/// Objects the player overlapped on the previous frame, plus ground while the player stands on
	/// it; an enter message goes out only when an object joins this set, not on every frame of
	/// contact.
	/// </summary>
	static readonly HashSet<GameObject> touching = new HashSet<GameObject>();
	static GameObject player, ground;

	static void Main() {
		player = new GameObject { tag = "Player" };
		GameObject cam = new GameObject(), background = new GameObject();
		ground = new GameObject { tag = "Ground" };
		// Add sends Awake at once, before the field assignments below, so Awake sees none of them.
		Character character = Add<Character>(player);
		character.speed = 2;
		character.JumpDistance = 5;
		character.rateJump = 0.5f;
		character.CameraLimit = 100;
		character.Anim = true;
		character.cam = cam;
		character.Player = player;
		character.MoveBack = background;
		character.JumpSound = Add<AudioSource>(new GameObject());
		Score score = Add<Score>(player);
		score.ScoreText = Add<GUIText>(new GameObject());
		Add<Rigidbody2D>(player);
		Add<Animator>(player);
		Add<Collider2D>(player);

		GameObject coin = new GameObject();
		coin.transform.position = new Vector3(5, 0, 0);
		Golden golden = Add<Golden>(coin);
		golden.Player = player;
		golden.Sound = Add<AudioSource>(new GameObject());

		GameObject holder = new GameObject();
		LevelComplete complete = Add<LevelComplete>(holder);
		// Disabled, so Frames skips it and its Start waits until something enables it; ObjectTests
		// shows the finish's trigger doing so.
		complete.enabled = false;
		complete.EnabledLight = new GameObject[] { Screen(), Screen() };
		foreach (GameObject light in complete.EnabledLight) Add<Light>(light);
		complete.n = 2;
		complete.b = Screen();
		complete.TapContinue = Screen();
		complete.Button1 = Screen(); complete.Button2 = Screen(); complete.Button3 = Screen(); complete.Button4 = Screen();
		complete.Button5 = Screen(); complete.Button6 = Screen(); complete.Button7 = Screen(); complete.Button8 = Screen();
		complete.Player = player;
		complete.Golden = Screen();
		complete.Level = 2;
		complete.Sound = Add<AudioSource>(new GameObject());
		GameObject finish = new GameObject();
		finish.transform.position = new Vector3(8, 0, 0);
		Add<LevelEnd>(finish).LevelComplet = holder;

		// The frames last 0.05 s. If the run moves speed × deltaTime per Update, as PlayerTests
		// expects, speed 2 covers 0.1 per frame, so the player is near x 1 after the first 10
		// frames.
		Time.deltaTime = 0.05f;
		Frames(10, null);
		Console.WriteLine("run: player x {0:0.00}, camera x {1:0.00}", player.transform.position.x, cam.transform.position.x);
		Frames(1, KeyCode.Space);
		Console.WriteLine("jump (Space): player y {0:0.00}, jump armed {1}, jump sound plays {2}", player.transform.position.y, character.jump, character.JumpSound.isPlaying);
		// Taking off at 5, as PlayerTests expects for JumpDistance 5, the first frame lifts the
		// body 0.25 and slows it to 4.51; it is back at y 0 about 22 frames after the jump, within
		// these 25.
		Frames(25, null);
		Console.WriteLine("landed: player y {0:0.00}, jump armed {1}", player.transform.position.y, character.jump);
		// The coin at x 5 triggers once the player is within 0.5 of it on the ground, near x 4.6.
		Frames(15, null);
		Console.WriteLine("coin: score text {0}, coin taken {1}", score.ScoreText.text, coin == null);
		Frames(30, null);
		// The finish at x 8 triggers near x 7.6. LevelComplete's Start, which ObjectTests expects
		// to disable the Character, runs in the next frame's loop after the Character's own
		// Update, so the player takes one more step before x is read here.
		float x = player.transform.position.x;
		Frames(5, null);
		Console.WriteLine("finish: completion screen shown {0}, player frozen at x {1:0.00} ({2})", complete.b.activeSelf, x, player.transform.position.x == x);
		// A single Began touch at (0, 0). A load destroys every object DontDestroyOnLoad did not
		// keep; once the player is gone it compares equal to null.
		Frames(1, null, new Touch { phase = TouchPhase.Began });
		Console.WriteLine("tap: level loaded {0}", Application.loadedLevel);

		GameObject button = new GameObject();
		GUITexture texture = Add<GUITexture>(button);
		texture.pixelInset = new System.Drawing.RectangleF(100, 100, 200, 80);
		TOuchMenu menu = Add<TOuchMenu>(button);
		menu.Texture1 = Screen();
		menu.Texture2 = Screen();
		menu.Sound = Add<AudioSource>(new GameObject());
		menu.Play = true;
		menu.l = 1;
		Vector2 onButton = new Vector2(150, 120);
		Frames(1, null, new Touch { phase = TouchPhase.Began, position = onButton });
		Console.WriteLine("menu Play pressed: pressed texture shown {0}, click plays {1}", menu.Texture2.activeSelf, menu.Sound.isPlaying);
		Frames(1, null, new Touch { phase = TouchPhase.Ended, position = onButton });
		Console.WriteLine("menu Play released: level loaded {0}", Application.loadedLevel);
	}

	static GameObject Screen() {
		GameObject go = new GameObject();
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// GameObject.AddComponent sends no Awake, so it is sent here; joining parts lets Frames start
	/// and update the component.
	/// </summary>
	static T Add<T>(GameObject go) where T : Component, new() {
		T part = go.AddComponent<T>();
		parts.Add(part);
		Send(part, "Awake");
		return part;
	}

	/// <summary>
	/// Calls the named instance method, public or not, if the part's type has one; a method with
	/// parameters gets argument as its only one, and a missing method does nothing.
	/// </summary>
	static void Send(Component part, string message, object argument = null) {
		MethodInfo method = part.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (method != null) method.Invoke(part, method.GetParameters().Length == 0 ? null : new object[] { argument });
	}

	static void SendAll(GameObject go, string message, object argument) {
		foreach (Component part in parts.ToArray()) if (part != null && part.gameObject == go) Send(part, message, argument);
	}

	/// <summary>
	/// The key and touches apply to the first of the count frames only; later frames get no key and
	/// no touches.
	/// </summary>
	static void Frames(int count, KeyCode? key, params Touch[] touches) {
		for (int frame = 0; frame < count; frame++) {
			Time.time += Time.deltaTime;
			Input.keyDown = frame == 0 ? key : null;
			Input.current = frame == 0 ? touches : new Touch[0];
			foreach (Component part in parts.ToArray()) {
				// Destroyed parts compare equal to null; parts on inactive objects and disabled
				// Behaviours get neither Start nor Update.
				if (part == null || !part.gameObject.activeSelf || (part is Behaviour && !((Behaviour)part).enabled)) continue;
				if (started.Add(part)) Send(part, "Start");
				Send(part, "Update");
			}
			// Once the player is destroyed, as after a level load, the fall and contact step is
			// skipped for the rest of the run.
			if (player == null) continue;
			// The body falls back to the ground; the player meets what it reaches.
			Rigidbody2D body = player.GetComponent<Rigidbody2D>();
			Transform t = player.transform;
			t.position = new Vector3(t.position.x, Math.Max(0, t.position.y + body.velocity.y * Time.deltaTime), 0);
			// Gravity of 9.8 applies while the body is above ground or still rising; on the ground
			// the velocity is zeroed, so it never builds downward, and x is left to the scripts.
			body.velocity = t.position.y > 0 || body.velocity.y > 0 ? new Vector2(0, body.velocity.y - 9.8f * Time.deltaTime) : new Vector2(0, 0);
			foreach (Component part in parts.ToArray()) {
				if (part == null || !(part is MonoBehaviour) || part.gameObject == player) continue;
				GameObject other = part.gameObject;
				// Only script objects other than the player can be met. Contact means within 0.5
				// in x while the player is below y 0.5; leaving either range clears the object, so
				// a return sends a new enter to every part of that object, with the player's
				// Collider2D.
				if (Math.Abs(other.transform.position.x - t.position.x) >= 0.5f || t.position.y >= 0.5f) touching.Remove(other);
				else if (touching.Add(other)) SendAll(other, "OnTriggerEnter2D", player.GetComponent<Collider2D>());
			}
			// Ground contact goes to the player's own parts once per landing: being airborne
			// removes ground, and the first frame back at y 0 sends a Collision2D whose object is
			// tagged Ground.
			if (t.position.y > 0) touching.Remove(ground);
			else if (touching.Add(ground)) SendAll(player, "OnCollisionEnter2D", new Collision2D { gameObject = ground });
		}
	}
}
