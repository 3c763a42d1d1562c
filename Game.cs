/*
 * Builds a level from named GameObjects and drives it with text commands. Main loads level 0
 * through Application.LoadLevel, which calls Load and then sends Awake and Start, and passes each
 * input line to Play until input ends. Play applies one command and returns a line reporting the
 * player's state followed by every active object's text or name.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game {
	public static void Load (int level) {
		new GameObject ("Canvas01");
		new GameObject ("textBorder");
		new GameObject ("greeting").AddComponent<Text> ().gameObject.AddComponent<TextAnimate> ();
		new GameObject ("Pause").AddComponent<Pause> ().PauseCanvas = new GameObject ("PauseCanvas");
		new GameObject ("door").AddComponent<Animation> ();
		var ground = new GameObject ("ground") { layer = 8 };
		ground.transform.position = new (0, -0.5f, 0);
		ground.AddComponent<Collider2D> ().size = new (1000, 1);
		var player = new GameObject ("Player");
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<Animator> ();
		player.AddComponent<SkullCollide> ();
		var control = player.AddComponent<CharControl> ();
		control.groundCheck = player.transform;
		// Ground is on layer 8, so the mask is 1 << 8 = 256 and only layer-8 objects pass the mask
		// test.
		control.whatIsGround.value = 1 << ground.layer;
		control.scoreText = new GameObject ("score").AddComponent<Text> ();
		new GameObject ("Main Camera").AddComponent<Camera> ().gameObject.AddComponent<camera> ().target = player.transform;
	}

	public static string Play (string line) {
		var w = line.Split (' ');
		var player = GameObject.Find ("Player");
		// A numeric first word runs one frame with that axis. Any further words must be KeyCode
		// names, so "0 Space" presses Space and "0" presses nothing.
		if (float.TryParse (w[0], out var axis))
			Engine.Frame (axis, w.Skip (1).Select (Enum.Parse<KeyCode>).ToArray ());
		else if (w[0] == "click")
			GameObject.Find ("Pause").SendMessage (w[1]);
		else {
			// An unknown name creates a new active object tagged with that name. It stays in the
			// scene and shows up in later reports.
			var g = GameObject.Find (w[1]) ?? new GameObject (w[1]) { tag = w[1] };
			if (w[0] == "hit") player.SendMessage ("OnTriggerEnter2D", new Collider2D { gameObject = g });
			else player.SendMessage (w[0] == "land" ? "OnCollisionEnter2D" : "OnCollisionExit2D", new Collision2D { gameObject = g });
		}
		// Player is looked up again so that the report reads whatever Player exists after the
		// command, even if the scene was rebuilt.
		var t = GameObject.Find ("Player").transform;
		return $"x {t.position.x:0.#} y {t.position.y:0.#} facing {(t.localScale.x > 0 ? "right" : "left")} on {t.parent?.gameObject.name ?? "-"} camera {GameObject.Find ("Main Camera").transform.position.x:0.#} skulls {t.GetComponent<SkullCollide> ().score} door {(GameObject.Find ("door").animation.isPlaying ? "plays" : "shut")} | "
			+ string.Join (" | ", GameObject.scene.Where (g => g.activeSelf).Select (g => g.GetComponent<Text> ()?.text ?? g.name));
	}

	public static void Main () {
		Application.LoadLevel (0);
		for (string line; (line = Console.ReadLine ()) != null;)
			Console.WriteLine (Play (line));
	}
}
