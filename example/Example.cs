// Does the engine's part: builds the prefabs and the three scenes, runs the frames, and turns typed
// lines into button clicks and collisions.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Collider2DOptimization;
using Object = UnityEngine.Object;

public static class Example {
	/// <summary>
	/// These prefabs live in static fields, so every later Load, as each test makes, reuses the
	/// ones that the first call built.
	/// </summary>
	static GameObject audio, explosion, player;
	static GameObject[] ufo;

	static void Main () {
		Load ();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine ()) != null) Do (line);
	}

	// Builds the prefabs once, hands the scenes to Application and loads the menu.
	public static void Load () {
		// On the first call loadedLevel is still -1, so the prefabs join no scene and no LoadLevel
		// destroys them.
		if (ufo == null) Prefabs ();
		// Scene 0 is the menu, 1 a new game and 2 a continued game; Menu points the menu's load
		// and load1 at 1 and 2.
		Application.scenes = new Action[] { Menu, () => Game (false), () => Game (true) };
		Application.LoadLevel (0);
	}

	static GameObject Child (string name, GameObject parent) {
		GameObject g = new GameObject (name);
		g.transform.parent = parent.transform;
		return g;
	}
	static GameObject Bullet (string tag) {
		// The tag equals the name, so hit can find bullets of either kind in flight by tag.
		GameObject b = new GameObject (tag) { tag = tag };
		b.AddComponent<Rigidbody2D> ();
		b.AddComponent<Collider2D> ();
		b.AddComponent<Destroy> ();
		return b;
	}
	static Player_health Part (string name, int health) {
		// Each part hangs under the player prefab with a hidden blood child and the explosion
		// prefab as its dead object.
		Player_health p = Child (name, player).AddComponent<Player_health> ();
		p.blood = Child ("blood", p.gameObject);
		p.blood.SetActive (false);
		p.dead = explosion;
		p.health = health;
		return p;
	}

	static void Prefabs () {
		audio = new GameObject ("audio");
		audio.AddComponent<audio> ();
		explosion = new GameObject ("explosion");
		explosion.AddComponent<Destroy> ();
		GameObject bullet = Bullet ("bullet"), enemy_bullet = Bullet ("enemy_bullet");
		player = new GameObject ("player");
		Player_health torso = Part ("torso", 3);
		torso.torso = true;
		torso.tag = "Player";
		torso.gameObject.AddComponent<FloatingPlayer2DController> ();
		torso.gameObject.AddComponent<gun> ().amm = bullet.transform;
		Part ("hand", 2).hand = true;
		Part ("hand2", 2).hand2 = true;
		GameObject next = new GameObject ("end");
		next.AddComponent<bolean> ();
		// Built from 10 down, so each ufo's next_ufo is ufo[i+1], the one with one more healthes,
		// and ufo[10]'s is the end object.
		ufo = new GameObject[11];
		for (int i = 10; i >= 0; i--) {
			GameObject g = new GameObject ("ufo") { tag = "ufo" };
			Ufo u = g.AddComponent<Ufo> ();
			u.healthes = i;
			u.explosion = explosion;
			u.next_ufo = next;
			u.color_normal = new Color32 (255, 255, 255, 255);
			u.color_enemy = new Color32 (255, 0, 0, 255);
			g.AddComponent<SpriteRenderer> ();
			g.AddComponent<Ufo_waipoints> ().speed = 0.05f;
			Rotate_around r = g.AddComponent<Rotate_around> ();
			r.pivot = g.transform;
			r.speed = 5;
			g.AddComponent<enemy_gun> ().amm = enemy_bullet.transform;
			g.AddComponent<lvl> ();
			// Six points; the tests expect the optimizer to leave five.
			g.AddComponent<PolygonCollider2D> ().paths = new[] { new[] { new Vector2 (-1, 0), new Vector2 (-0.5f, 0.5f), new Vector2 (0, 0.52f), new Vector2 (0.5f, 0.5f), new Vector2 (1, 0), new Vector2 (0, -0.5f) } };
			g.AddComponent<PolygonColliderOptimizer> ();
			ufo [i] = next = g;
		}
	}

	static void Menu () {
		menu m = new GameObject ("menu").AddComponent<menu> ();
		m.load = 1;
		m.load1 = 2;
		new GameObject ("music").AddComponent<Create_audio> ().Audio = audio;
	}

	static void Game (bool load) {
		GameObject level = new GameObject ("level");
		level.AddComponent<Text> ();
		level.AddComponent<Animation> ();
		Level_manager l = new GameObject ("level_manager").AddComponent<Level_manager> ();
		GameObject hearts = new GameObject ("hearts");
		hearts.AddComponent<Text> ();
		Health h = hearts.AddComponent<Health> ();
		GameObject controls = new GameObject ("controls");
		Child ("shoot", controls).AddComponent<Shoot_button> ();
		Pause p = Child ("pause", controls).AddComponent<Pause> ();
		p.pause = new GameObject ("pause_menu");
		p.pause.SetActive (false);
		GameObject gameover = new GameObject ("gameover");
		gameover.AddComponent<Buttons> ();
		gameover.AddComponent<Show_reward> ();
		Save s = new GameObject ("save").AddComponent<Save> ();
		s.ufo = ufo;
		s.load = load;
		GameObject complete = new GameObject ("complete");
		// Inactive from the start, so its scripts are not woken and Find skips it until it is
		// activated.
		complete.SetActive (false);
		complete.AddComponent<Text> ();
		complete.AddComponent<kills_manager> ();
		all_manager a = complete.AddComponent<all_manager> ();
		a.waste = Child ("wasted", complete);
		a.waste.AddComponent<Text> ();
		l.lvl = l.levels = level;
		l.game_all = complete;
		l.controls = h.controls = controls;
		h.player = player;
		h.pos = new Vector2 (0, -3);
		h.gameover = gameover;
		// The copy lands at (0, -3); its parts' blood fields point at the copied blood children,
		// while dead still names the explosion prefab outside the hierarchy.
		Object.Instantiate (player, h.pos, Quaternion.identity);
	}

	// Runs one command of the README's.
	public static void Do (string line) {
		// An empty line gives no words, so w[0] throws and ends in Not understood.
		string[] w = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w [0]) {
			case "step":
				// step N runs N frames, one when N is left out; zero or a negative count runs
				// none.
				for (int i = w.Length > 1 ? int.Parse (w [1]) : 1; i > 0; i--) Application.Frame ();
				return;
			case "click":
				// click NAME METHOD calls METHOD on the scripts of the last active object so
				// named; no such object throws and is reported as not understood.
				GameObject.Find (w [1]).SendMessage (w [2]);
				return;
			case "hit":
				// hit TARGET TAG [N] sends up to N collisions, looking the tag up again each time,
				// so it stops with a message once no object with that tag is active.
				for (int i = w.Length > 3 ? int.Parse (w [3]) : 1; i > 0; i--) {
					GameObject b = GameObject.FindGameObjectWithTag (w [2]);
					if (b == null) {
						Console.WriteLine ("No " + w [2] + " in flight");
						return;
					}
					GameObject.Find (w [1]).SendMessage ("OnCollisionEnter2D", new Collision2D { collider = b.GetComponent<Collider2D> () });
				}
				return;
			case "show":
				Console.WriteLine ("scene " + Application.loadedLevel + ", time scale " + Time.timeScale);
				// Names of active objects with repeats counted, e.g. three bullets print as bullet
				// x3.
				Console.WriteLine (string.Join (", ", Object.FindObjectsOfType<Transform> ().GroupBy (t => t.gameObject.name).Select (n => n.Count () > 1 ? n.Key + " x" + n.Count () : n.Key)));
				foreach (Text t in Object.FindObjectsOfType<Text> ()) Console.WriteLine (t.gameObject.name + ": " + t.text);
				return;
			}
		} catch (Exception) {
		}
		// Reached for an unknown command and for any thrown exception, such as a missing word or a
		// count that is not a number.
		Console.WriteLine ("Not understood: " + line);
	}
}
