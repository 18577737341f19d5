// One short test for each thing the game does, through the example's scenes and frames, then the rules those rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests share static state: Host, shooting's and ammogui's statics, and the PlayerPrefs.txt file
/// in the working folder. That is why the assembly turns parallel runs off and each test sets the
/// saved level it needs.
/// </summary>
public class GameTests
{
	// lines of input separated by ';', one frame a line as the example plays them
	static void Play(string lines)
	{
		// Split keeps empty pieces, so a trailing ';' adds an idle frame. After a click that loads
		// a scene, that extra frame runs the new scene's Awake, Start and OnGUI.
		foreach (var line in lines.Split(';')) Game.Play(line);
	}

	static void NewGame()
	{
		Game.Start();
		// (300, 340) is the main menu's New Game button, as the first test shows.
		Play("mouse 300 340 click;");
	}

	/// <summary>
	/// This returns the first object with that name, and null once it has been destroyed, since
	/// Destroy removes it from Host.objects.
	/// </summary>
	static GameObject Find(string name) => Host.objects.Find(o => o.name == name);
	static Transform Player => GameObject.FindWithTag("GameController").transform;

	[Fact]
	public void First_run_sets_level_1_and_New_Game_starts_level_1_with_health_20()
	{
		PlayerPrefs.SetInt("Player level", 0);
		Game.Start();
		// This plays two frames: one starts the menu, and one draws it after its Start has run.
		Play(";");
		Assert.Equal(1, PlayerPrefs.GetInt("Player level"));
		Assert.Contains("box: Welcome to the element arena!\nHighest Level: 1", Host.screen);
		Play("mouse 300 340 click");
		Assert.Equal("level1", Host.scene);
		Assert.Equal(20, ammogui.playerhealth);
	}

	[Fact]
	public void Continue_loads_the_saved_level()
	{
		PlayerPrefs.SetInt("Player level", 2);
		Game.Start();
		// (450, 340) is the Continue button; Game Over uses the same spot for Restart Game.
		Play("mouse 450 340 click");
		Assert.Equal("level2", Host.scene);
	}

	[Fact]
	public void Instructions_and_back_to_the_main_menu()
	{
		Game.Start();
		Play("mouse 700 580 click");
		Assert.Equal("instructions", Host.scene);
		Play("mouse 400 400 click");
		Assert.Equal("mainmenu", Host.scene);
	}

	[Fact]
	public void Credits_and_back_to_the_main_menu()
	{
		Game.Start();
		Play("mouse 50 580 click");
		Assert.Equal("credit", Host.scene);
		Play("mouse 400 340 click");
		Assert.Equal("mainmenu", Host.scene);
	}

	[Theory]
	[InlineData(0, "mouse 400 580 click")]
	[InlineData(6, "mouse 400 370 click")]
	[InlineData(3, "mouse 400 370 click")]
	public void Quit_ends_the_program(int scene, string click)
	{
		Game.Start();
		// Host.Load skips the menu and jumps straight to scene 0, 6 (gameover) or 3 (winner). Each
		// has a quit button at the clicked point.
		Host.Load(scene);
		Assert.True(Game.Play(click));
	}

	[Fact]
	public void HUD_shows_health_and_ammo_and_Game_Over_comes_at_health_0()
	{
		NewGame();
		Assert.Contains("box: Health: 20\nFire: 5\nWater: 5\nBomb: 5\nSelected: Fire", Host.screen);
		ammogui.playerhealth = 1;
		// A health of 1 keeps the level. At 0, ammogui.Update requests gameover, and the load
		// happens at the end of that same frame.
		Play("");
		Assert.Equal("level1", Host.scene);
		ammogui.playerhealth = 0;
		Play("");
		Assert.Equal("gameover", Host.scene);
	}

	[Fact]
	public void Game_Over_Retry_Level_and_Restart_Game()
	{
		PlayerPrefs.SetInt("Player level", 1);
		Game.Start();
		Host.Load(6);
		Play("mouse 300 340 click");
		Assert.Equal("level1", Host.scene);
		Assert.Equal(5, ammogui.playerhealth);
		Host.Load(6);
		PlayerPrefs.SetInt("Player level", 2);
		Play("mouse 450 340 click");
		Assert.Equal("mainmenu", Host.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Player level"));
	}

	[Fact]
	public void Winner_Restart_Game()
	{
		PlayerPrefs.SetInt("Player level", 3);
		Game.Start();
		Host.Load(3);
		Play("mouse 400 340 click");
		Assert.Equal("mainmenu", Host.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Player level"));
	}

	[Fact]
	public void W_A_S_D_move_the_player_and_it_faces_the_mouse()
	{
		NewGame();
		// The final mouse (640, 240) maps to world (4, 1): x is (640 − 400) / 60 and y is (600 −
		// 240 − 300) / 60. With the player at (0, 1), its up points along +x.
		Play("5 W D; 5 A; 5 W S; mouse 640 240");
		Assert.Equal(0, Player.position.x, 3);
		Assert.Equal(1, Player.position.y, 3);
		Assert.Equal(1, Player.up.x, 3);
	}

	[Fact]
	public void Q_cycles_the_element_and_Space_fires_it()
	{
		NewGame();
		// From Selected: Fire (index 2 of ammogui's names), Q gives 3 (Water), then 1 (Bomb), then
		// 2 (Fire). The idle "10" frames separate the presses.
		Play("Q");
		Assert.Equal(3, shooting.ammoselect);
		Play("10; Q");
		Assert.Equal(1, shooting.ammoselect);
		// Mouse (400, 0) maps to world (0, 5), straight up from the player at the origin, so the
		// fire shot's velocity is along +y.
		Play("10; Q; mouse 400 0 Space");
		Assert.Equal(2, shooting.ammoselect);
		Assert.Equal(4, shooting.AmmoAmountFire);
		Assert.Equal(3, Find("fire shot").rigidbody2D.velocity.y, 3);
	}

	[Fact]
	public void Pickups_add_ammo_one_vanishes_the_other_comes_back()
	{
		NewGame();
		// Eight frames of D and S reach the fire pickup at (2, −2), and eighteen of A then reach
		// the water pickup at (−2, −2).
		Play("8 D S");
		Assert.Equal(10, shooting.AmmoAmountFire);
		Assert.Null(Find("fire pickup"));
		Play("18 A");
		Assert.Equal(17, shooting.AmmoAmountWater);
		Assert.False(Find("water pickup").activeSelf);
		Play("10 W; 45");
		Assert.True(Find("water pickup").activeSelf);
	}

	[Fact]
	public void Matching_shots_destroy_the_enemy_its_hitbox_and_the_shot()
	{
		NewGame();
		int hitboxes = Host.objects.Count(o => o.name == "hitbox");
		// Mouse (400, 120) is the ice block at (0, 3). Its health of 2 survives the first fire
		// shot and ends on the second.
		Play("Space mouse 400 120; 60");
		Assert.NotNull(Find("ice block"));
		Play("Space; 60");
		Assert.Null(Find("ice block"));
		Assert.Null(Find("fire shot"));
		// Exactly one hitbox disappears, the ice block's own.
		Assert.Equal(hitboxes - 1, Host.objects.Count(o => o.name == "hitbox"));
		// Mouse (160, 120) maps to world (−4, 3), the crate.
		Play("Space mouse 160 120; 100");
		Assert.Null(Find("crate"));
	}

	[Fact]
	public void Generalweakness_flashes_and_drops_its_item_on_the_hit_that_ends_its_health()
	{
		NewGame();
		var golem = Find("golem");
		var weakness = golem.GetComponent<generalweakness>();
		// Mouse (640, 120) is the golem at (4, 3). The loop waits up to 100 frames for the first
		// hit to lower its health from 2.
		Play("Space mouse 640 120");
		for (int i = 0; i < 100 && weakness.health == 2; i++) Play("");
		Assert.False(golem.GetComponent<Renderer>().enabled);
		Play("6");
		Assert.True(golem.GetComponent<Renderer>().enabled);
		Play("Space; 100");
		Assert.Null(Find("golem"));
		// The dropped pickup appears at the golem's height, y = 3.
		Assert.Contains(Host.objects, o => o.name == "fire pickup" && o.transform.position.y == 3);
	}

	[Fact]
	public void A_shot_vanishes_on_what_it_hits_and_an_enemy_shot_takes_1_health()
	{
		NewGame();
		// Mouse (280, 420) maps to world (−2, −2), the water pickup. The shot vanishes there while
		// the pickup stays active.
		Play("Space mouse 280 420");
		Assert.NotNull(Find("fire shot"));
		Play("60");
		Assert.Null(Find("fire shot"));
		Assert.True(Find("water pickup").activeSelf);
		Play("6 D; 25");
		Assert.Equal(19, ammogui.playerhealth);
		Assert.Null(Find("enemy shot"));
	}

	[Fact]
	public void The_rock_punches_once_a_second_and_lava_burns_each_tenth()
	{
		var output = new StringWriter();
		// Console output is captured so the text printed by Animation.Play can be checked.
		Console.SetOut(output);
		NewGame();
		Play("16 A; 2");
		Assert.Equal(19, ammogui.playerhealth);
		Assert.Contains("rock punch", output.ToString());
		// Forty frames are 0.8 s at 0.02 s a frame, too soon for a second punch; twenty more pass
		// the one-second mark.
		Play("40");
		Assert.Equal(19, ammogui.playerhealth);
		Play("20");
		Assert.Equal(18, ammogui.playerhealth);

		NewGame();
		Play("20 A S");
		int health = ammogui.playerhealth;
		Play("50");
		// Fifty frames are one second, so a burn every tenth of a second costs about 10 health,
		// with slack for where the ticks fall.
		Assert.InRange(health - ammogui.playerhealth, 8, 10);
		Play("150");
		Assert.Equal("gameover", Host.scene);
	}

	[Fact]
	public void An_enemy_in_range_turns_to_the_player()
	{
		NewGame();
		Play("10 W");
		var up = Find("lava enemy").transform.up;
		// (−0.894, 0.447) is (−2, 1) normalised: the lava enemy at (4, 0) turned up and to the
		// left toward the player.
		Assert.Equal(-0.894, up.x, 3);
		Assert.Equal(0.447, up.y, 3);
	}

	[Fact]
	public void An_enemy_fires_at_the_player_only_in_range()
	{
		NewGame();
		Play("20");
		Assert.Null(Find("enemy shot"));
		Play("6 D");
		Assert.True(Find("enemy shot").rigidbody2D.velocity.x < 0);
	}

	[Fact]
	public void The_watcher_sees_the_player_in_its_sphere_angle_and_ray()
	{
		NewGame();
		var watcher = Find("watcher").transform;
		Play("18 A; 22 S");
		// 270 is the watcher's starting angle, Euler −90 normalised, so it has not turned. A
		// reading of 0 later shows it did turn.
		Assert.Equal(270, watcher.rotation.eulerAngles.x, 2);
		NewGame();
		watcher = Find("watcher").transform;
		Play("4 S");
		Assert.Equal(270, watcher.rotation.eulerAngles.x, 2);
		Play("6 S");
		Assert.Equal(0, watcher.rotation.eulerAngles.x, 2);
	}

	[Fact]
	public void The_spawner_sends_its_wave_and_the_next_level_loads_when_none_is_left()
	{
		PlayerPrefs.SetInt("Player level", 2);
		Game.Start();
		Play("mouse 450 340 click;");
		Assert.Single(Host.objects, o => o.tag == "enemy");
		Play("60");
		Assert.Equal(2, Host.objects.Count(o => o.tag == "enemy"));
		Play("100 Space mouse 400 120; 100");
		Assert.Equal("winner", Host.scene);
		Assert.Equal(3, PlayerPrefs.GetInt("Player level"));

		// a second wave comes once the first is gone
		PlayerPrefs.SetInt("Player level", 2);
		Game.Start();
		Play("mouse 450 340 click");
		var spawner = Find("spawner").GetComponent<enemyspawn>();
		// Raising spawncount and lowering spawnnumber forces one more wave of one enemy after the
		// first is cleared.
		spawner.spawncount = 2;
		spawner.spawnnumber = 1;
		Play("");
		GameObject.Destroy(GameObject.FindWithTag("enemy"));
		Play("");
		Assert.Equal("level2", Host.scene);
		Assert.Single(Host.objects, o => o.tag == "enemy");
		GameObject.Destroy(GameObject.FindWithTag("enemy"));
		Play(";");
		Assert.Equal("winner", Host.scene);
	}

	[Fact]
	public void Clearing_level1_resets_health_and_ammo_and_loads_level2_after_a_second()
	{
		PlayerPrefs.SetInt("Player level", 1);
		NewGame();
		// This sequence clears the ice block, the golem and the rock with the element each needs;
		// the lava enemy still stands afterward.
		Play("30 Space mouse 400 120; 60; 55 Space mouse 640 120; 100; Q mouse 640 300; 15; Space; 80");
		Assert.NotNull(Find("lava enemy"));
		Play("Space; 80; Q mouse 160 300; 15; Space; 80; 50 Space mouse 400 570; 40");
		Assert.Equal("level1", Host.scene);
		Assert.Equal(5, ammogui.playerhealth);
		Assert.Equal(0, shooting.AmmoAmountFire);
		// Forty more frames are 0.8 s; together with the earlier frames they pass the one-second
		// wait before level2.
		Play("40");
		Assert.Equal("level2", Host.scene);
		Assert.Equal(2, PlayerPrefs.GetInt("Player level"));
	}

	[Fact]
	public void Shooting_Q_held_cycles_once_the_fire_rate_gates_Space_and_an_empty_element_fires_nothing()
	{
		NewGame();
		Play("5 Q");
		Assert.Equal(3, shooting.ammoselect);
		// Holding Space for 30 frames spends only 2 water shots, 5 down to 3, because the fire
		// rate gates it.
		Play("10; 30 Space mouse 400 0");
		Assert.Equal(3, shooting.AmmoAmountWater);
		shooting.AmmoAmountBomb = 0;
		Play("10; Q; 60 Space");
		Assert.Null(Find("bomb shot"));
		Assert.Equal(0, shooting.AmmoAmountBomb);
	}

	[Fact]
	public void Pickups_add_only_up_to_their_caps()
	{
		NewGame();
		shooting.AmmoAmountFire = 30;
		shooting.AmmoAmountWater = 41;
		// Fire stops at its cap of 35, and water already at 41 gains nothing.
		Play("8 D S; 18 A");
		Assert.Equal(35, shooting.AmmoAmountFire);
		Assert.Equal(41, shooting.AmmoAmountWater);
	}

	[Fact]
	public void Each_weakness_ignores_the_other_elements()
	{
		NewGame();
		// Each enemy is hit only by elements it ignores, so every health stays at its starting
		// value.
		Play("Space mouse 640 300; 25; Space mouse 160 300; 80; Q; 10; Space mouse 400 120; 80");
		Assert.Equal(2, Find("lava enemy").GetComponent<waterweakness>().health);
		Assert.Equal(1, Find("rock").GetComponent<bombweakness>().health);
		Assert.Equal(2, Find("ice block").GetComponent<fireweakness>().health);
	}
}
