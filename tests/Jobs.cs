/*
 * Drives the example through its typed commands in xunit facts that each begin at a fresh menu:
 * the constructor wipes the saved prefs, resets time scale and the static counters, and loads
 * scene 0. Parallel runs are turned off because the engine's scene list, the prefs file and these
 * counters are static and shared by every test. The helpers find objects by name as the last
 * active one made, and Continue saves cont, level and hearts before clicking Continue and stepping
 * three frames so the new scene's scripts have woken and started. Most facts then step frames,
 * click and hit, and read texts, prefs and components.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Collider2DOptimization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Jobs {
	public Jobs () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		// These counters are static and outlive a test unless zeroed here.
		menu.cont = Health.kol_h = Ufo.kol_kills = Player_health.h = 0;
		Level_manager.all = false;
		Example.Load ();
	}

	static void Do (params string[] lines) {
		foreach (string line in lines) Example.Do (line);
	}
	static T Get<T> (string name) => GameObject.Find (name).GetComponent<T> ();
	static string Text (string name) => Get<Text> (name).text;
	static bool Shown (string name) => GameObject.Find (name) != null;
	static void Continue (int level, int hearts) {
		PlayerPrefs.SetInt ("cont", 2);
		PlayerPrefs.SetInt ("level", level);
		PlayerPrefs.SetInt ("hearts", hearts);
		Do ("click menu Continue", "step 3");
	}
	// A new game long enough for the ufo to have fired enemy bullets.
	static void Fired () => Do ("click menu NewGame", "step 150");

	[Fact]
	public void Menu_refuses_to_continue_at_cont_1_and_opens_a_new_or_continued_game_and_exits () {
		PlayerPrefs.SetInt ("cont", 1);
		PlayerPrefs.SetInt ("kills", 4);
		Do ("click menu Continue");
		Assert.Equal (0, Application.loadedLevel);
		Do ("click menu NewGame");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (0, PlayerPrefs.GetInt ("kills"));
		Assert.Equal (3, PlayerPrefs.GetInt ("cont"));
		// Exit goes back to the menu, and cont 3 now lets Continue open scene 2 with three hearts.
		Do ("click pause Exit", "click menu Continue", "step 3");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal ("3", Text ("hearts"));
		Do ("click pause Exit", "click menu Exit");
		Assert.True (Application.hasQuit);
	}

	[Fact]
	public void A_new_game_brings_the_first_ufo_at_level_1 () {
		Do ("click menu NewGame", "step 3");
		Assert.Equal (0, Get<Ufo> ("ufo").healthes);
		Assert.Equal ("LEVEL: 1", Text ("level"));
	}

	[Fact]
	public void A_saved_level_of_12_brings_the_first_ufo_and_the_completion () {
		PlayerPrefs.SetInt ("kills", 7);
		// Past the eleven ufos, level 12 still brings ufo[0] along with the completion.
		Continue (12, 3);
		Assert.Equal (0, Get<Ufo> ("ufo").healthes);
		Assert.Equal ("Killed ufo:7", Text ("complete"));
	}

	[Fact]
	public void Saved_level_and_hearts_come_back_in_a_continued_game () {
		Continue (2, 3);
		Assert.Equal ("LEVEL: 2", Text ("level"));
		Get<Health> ("hearts").hearts = 2;
		Get<Level_manager> ("level_manager").level = 4;
		Do ("click save Save_all", "click pause Exit", "click menu Continue", "step 3");
		// Level 4 brings ufo[3], whose healthes is 3: the level picks ufo[level - 1] up to level
		// 11.
		Assert.Equal (3, Get<Ufo> ("ufo").healthes);
		Assert.Equal ("LEVEL: 4", Text ("level"));
		Assert.Equal ("2", Text ("hearts"));
	}

	[Fact]
	public void The_shoot_button_fires_a_bullet_a_frame_while_pressed () {
		// Pressed for three frames, the button fires three bullets, then none while released.
		Do ("click menu NewGame", "step 3", "click shoot Press", "step 3", "click shoot Exit", "step 3");
		GameObject[] fired = GameObject.FindGameObjectsWithTag ("bullet");
		Assert.Equal (3, fired.Length);
		Assert.Equal (800, fired [0].GetComponent<Rigidbody2D> ().velocity.x);
		// 110 more frames, 2.2 seconds of game time at 0.02 each, leave no bullet.
		Do ("step 110");
		Assert.Empty (GameObject.FindGameObjectsWithTag ("bullet"));
	}

	[Fact]
	public void A_ufo_flies_fires_and_flashes_and_falls_after_healthes_and_one_hits () {
		Continue (2, 3);
		Ufo u = Get<Ufo> ("ufo");
		Vector3 start = u.transform.position;
		// At level 2 the ufo has healthes 1, so this first hit only flashes it red and the second,
		// below, fells it.
		Do ("click shoot Press", "step 2", "click shoot Exit", "hit ufo bullet", "step");
		Assert.Equal (u.color_enemy, u.GetComponent<SpriteRenderer> ().color);
		Do ("step 100");
		Assert.Equal (u.color_normal, u.GetComponent<SpriteRenderer> ().color);
		Assert.Equal ("LEVEL: 2", Text ("level"));
		Assert.NotEqual (start, u.transform.position);
		Assert.NotEqual (0, u.transform.rotation.angle);
		Assert.NotEmpty (GameObject.FindGameObjectsWithTag ("enemy_bullet"));
		Do ("click shoot Press", "step", "hit ufo bullet", "step 2");
		Assert.Equal ("LEVEL: 3", Text ("level"));
		Assert.Equal (1, PlayerPrefs.GetInt ("kills"));
		// A destroyed ufo compares equal to null, so u == null holds after it falls.
		Assert.True (Shown ("explosion") && u == null);
	}

	[Fact]
	public void A_dead_torso_costs_a_heart_and_brings_a_new_player () {
		Fired ();
		Player_health torso = Get<Player_health> ("torso");
		// Torso health is 3: one hit shows blood, hidden again within 41 frames, and two more cost
		// a heart and count a death.
		Do ("hit torso enemy_bullet");
		Assert.True (torso.blood.activeSelf);
		Do ("step 41");
		Assert.False (torso.blood.activeSelf);
		Do ("hit torso enemy_bullet 2");
		Assert.Equal ("2", Text ("hearts"));
		Assert.Equal (1, PlayerPrefs.GetInt ("death"));
		Assert.Equal (Get<Transform> ("torso"), Get<Rotate_around> ("ufo").player);
	}

	[Fact]
	public void Both_hands_lost_cost_a_heart_but_one_does_not () {
		Fired ();
		// Each hand has health 2, so two hits lose one hand without costing a heart.
		Do ("hit hand enemy_bullet 2");
		Assert.Equal ("3", Text ("hearts"));
		// 150 more frames let the ufo fire enough enemy bullets for the second hand.
		Do ("step 150", "hit hand2 enemy_bullet 2");
		Assert.Equal ("2", Text ("hearts"));
	}

	[Fact]
	public void No_hearts_left_hold_at_0_with_the_game_over () {
		Fired ();
		Get<Health> ("hearts").hearts = 1;
		// With one heart, two torso deaths leave the hearts at 0 rather than -1.
		for (int i = 0; i < 2; i++) {
			Get<Player_health> ("torso").health = 1;
			Do ("hit torso enemy_bullet");
		}
		Assert.Equal ("0", Text ("hearts"));
		Assert.True (Shown ("gameover") && !Shown ("controls"));
		Assert.Equal (0.0001f, Time.timeScale);
	}

	[Fact]
	public void Pause_stops_time_and_resumes_or_exits () {
		Do ("click menu NewGame", "step", "click pause Paus");
		Assert.True (Shown ("pause_menu"));
		Assert.Equal (0.0001f, Time.timeScale);
		Do ("click pause Resume");
		Assert.False (Shown ("pause_menu"));
		Assert.Equal (1, Time.timeScale);
		Do ("click pause Paus", "click pause Exit");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void Reload_wipes_the_saves_but_level_1_and_three_hearts () {
		// Zero saved hearts open the game over, from which Reload starts afresh.
		Continue (4, 0);
		PlayerPrefs.SetInt ("kills", 3);
		Do ("click gameover Reload", "step 3");
		Assert.Equal (0, PlayerPrefs.GetInt ("kills"));
		Assert.Equal ("LEVEL: 1", Text ("level"));
		Assert.Equal ("3", Text ("hearts"));
	}

	[Fact]
	public void Past_level_11_the_completion_shows_the_saved_counts () {
		Continue (11, 3);
		PlayerPrefs.SetInt ("death", 5);
		// At level 11 the ufo has healthes 10, so eleven hits fell it and the game passes the last
		// ufo to the completion.
		Do ("click shoot Press", "step 11", "hit ufo bullet 11", "step 3");
		Assert.Equal ("Wasted lives:5", Text ("wasted"));
		Assert.False (Shown ("level") || Shown ("controls"));
	}

	[Fact]
	public void No_saved_hearts_show_the_game_over_and_its_rewarded_video () {
		Continue (1, 0);
		// The stub ad service reports by printing, so the console is captured to read it.
		TextWriter was = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		Do ("click gameover Show");
		Console.SetOut (was);
		Assert.Contains ("Rewarded video shown", printed.ToString ());
	}

	[Fact]
	public void The_audio_is_made_once_and_outlasts_scene_loads () {
		Do ("step", "click menu NewGame", "step", "click pause Exit", "step");
		Assert.Single (UnityEngine.Object.FindObjectsOfType<audio> ());
	}

	[Fact]
	public void Each_ufo_collider_path_is_reduced () {
		Do ("click menu NewGame", "step");
		Assert.Equal (5, Get<PolygonCollider2D> ("ufo").GetPath (0).Length);
	}

	[Fact]
	public void The_reduction_keeps_a_point_over_the_tolerance_only () {
		List<Vector2> path = new List<Vector2> { new Vector2 (0, 0), new Vector2 (1, 0.31f), new Vector2 (2, 0) };
		// The middle point lies 0.31 from the segment (0,0)-(2,0), over the 0.3 tolerance, so it
		// stays; at 0.29 it goes; with two points the same list comes back.
		Assert.Equal (3, ShapeOptimizationHelper.DouglasPeuckerReduction (path, 0.3).Count);
		path [1] = new Vector2 (1, 0.29f);
		Assert.Equal (2, ShapeOptimizationHelper.DouglasPeuckerReduction (path, 0.3).Count);
		path.RemoveAt (1);
		Assert.Same (path, ShapeOptimizationHelper.DouglasPeuckerReduction (path, 0.3));
	}
}
