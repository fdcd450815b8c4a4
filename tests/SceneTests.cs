using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void Splash_loads_the_Menu_after_four_seconds_of_game_time_and_a_time_scale_of_0_holds_it()
	{
		Play.Start("Logo");
		// With a time scale of 0 the ten seconds add no game time, so 3.5 scaled seconds later the
		// splash still waits; each Step(0) gives a LoadLevel made in the step before it a frame to
		// load.
		Time.timeScale = 0f;
		Host.Step(10f);
		Time.timeScale = 1f;
		Host.Step(3.5f);
		Host.Step(0f);
		Assert.Equal("Logo", Application.loadedLevelName);
		// Half a second more brings game time to 4, the splash asks for Menu, and the following
		// Step(0) loads it.
		Host.Step(0.5f);
		Host.Step(0f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Menu_gives_a_new_player_the_default_save_and_leaves_an_existing_save()
	{
		Play.Start("Logo");
		// This player has no save yet, so loading Menu writes the default save over the gold and
		// Archer level set here, which gives 0 gold and a locked Archer.
		PlayerStats.SetGold(5);
		PlayerStats.SetUnit("Archer", 2);
		Play.Load("Menu");
		Assert.Equal(new[] { 1, 1, 1, 1, 0, 0 }, new[] { PlayerStats.GetStage(), PlayerStats.GetMusic(), PlayerStats.GetSounds(), PlayerStats.GetButton("Knight"), PlayerStats.GetButton("Archer"), PlayerStats.GetGold() });
		Assert.Equal("Knight", PlayerStats.GetUnitsSetup());
		Assert.Equal("", PlayerStats.GetSkillsSetup());
		Assert.Equal("0", Play.Text("Cheese"));

		// Once the save exists, a second Menu load keeps the setup and gold set in between, and
		// the counter shows 7.
		PlayerStats.SetGold(7);
		PlayerStats.SetUnitsSetup("Archer");
		Play.Load("Menu");
		Assert.Equal("Archer", PlayerStats.GetUnitsSetup());
		Assert.Equal("7", Play.Text("Cheese"));
	}

	[Fact]
	public void Gold_counter_is_one_across_scenes_and_moves_left()
	{
		Play.Start("Menu");
		Cheese counter = Cheese.Instance;
		PlayerStats.SetGold(5);
		// The Game scene builds another Cheese, yet Instance stays the Menu's counter, and that
		// counter is not destroyed.
		Play.Load("Game");
		Assert.Same(counter, Cheese.Instance);
		Assert.True(counter);
		Assert.Equal("5", Play.Text("Cheese"));
		// MoveCheese(2) moves the counter left by 2, from x 0 to -2.
		counter.MoveCheese(2f);
		Assert.Equal(-2f, counter.transform.position.x);
	}

	[Fact]
	public void Selection_shows_the_saved_setup_and_a_click_toggles_an_unlocked_item()
	{
		Play.Start("Menu");
		// Each sprite name is a number, a dash and the item; the buttons come in the order the
		// grids made them, the units grid first.
		Assert.Equal(new[] { "26-Knight", "27-Archer", "28-Thief", "29-Ninja", "30-Warrior", "31-Paladin", "20-Laser", "21-Heal", "22-Meteor", "33-Economist", "23-Miner", "32-ArcaneMastery" }, Play.Buttons().Select(b => b.sprite.name));
		Assert.Equal(new[] { "26-Knight" }, Play.Buttons().Where(b => b.color.Equals(Color.white)).Select(b => b.sprite.name));
		// Rows of three from the grid's corner, each row one offset lower
		Assert.Equal(new[] { "-1,0", "0,0", "1,0", "-1,-1", "0,-1", "1,-1" }, Play.Buttons().Take(6).Select(b => b.transform.position.x + "," + b.transform.position.y));

		// A new save holds only Knight, so the first click removes it and the second puts it back.
		Play.Click("Knight");
		Assert.Equal("", PlayerStats.GetUnitsSetup());
		Play.Click("Knight");
		Assert.Equal("Knight", PlayerStats.GetUnitsSetup());
		// Archer is still at level 0, so the click changes nothing; after SetUnit it is added at
		// the end of the setup.
		Play.Click("Archer");
		Assert.Equal("Knight", PlayerStats.GetUnitsSetup());
		PlayerStats.SetUnit("Archer", 1);
		Play.Click("Archer");
		Assert.Equal("Knight,Archer", PlayerStats.GetUnitsSetup());
		PlayerStats.SetSkill("Laser", 1);
		// A click in the skills grid writes only the skills setup and leaves the units setup as it
		// was.
		Play.Click("Laser");
		Assert.Equal("Laser", PlayerStats.GetSkillsSetup());
		Assert.Equal("Knight,Archer", PlayerStats.GetUnitsSetup());
		Assert.Equal(new[] { "26-Knight", "27-Archer", "20-Laser" }, Play.Buttons().Where(b => b.color.Equals(Color.white)).Select(b => b.sprite.name));
	}

	// Opens the dialog, clicks an answer and gives the prompt
	static string Confirm(string source, string answer)
	{
		GameObject dialog = (GameObject)Object.Instantiate(Utilities.GetPreFab("Confirm"), new Vector3(0, 0, 0), Quaternion.identity);
		dialog.GetComponent<ConfirmDialog>().SetSource(source);
		string prompt = dialog.transform.FindChild("Text").GetComponent<TextMesh>().text;
		dialog.transform.FindChild(answer).gameObject.SendMessage("OnMouseDown");
		// Either answer destroys the dialog, so it tests false after the click.
		Assert.False(dialog);
		return prompt;
	}

	[Fact]
	public void Confirm_dialog_does_its_source_on_Yes_and_only_closes_on_No()
	{
		Play.Start("Game");
		PlayerStats.SetGold(9);
		// A time scale of 0 here checks that No on each source changes neither the gold nor the
		// time scale, and that the music keeps playing.
		Time.timeScale = 0f;
		Assert.Equal(new[] { "Reset Game?", "Go to Menu?", "Restart?" }, new[] { "ResetAll", "Menu", "Restart" }.Select(s => Confirm(s, "No")));
		Host.Step(0);
		Assert.Equal(new[] { 9f, 0f }, new[] { PlayerStats.GetGold(), Time.timeScale });
		Assert.True(Play.Get<AudioSource>("BGMusic").isPlaying);

		GameState game = Play.Get<GameState>("GameState");
		// Yes on Restart stops the music and sets the time scale to 1 at once; the old GameState
		// goes only with the next Step, which reloads Game.
		Confirm("Restart", "Yes");
		Assert.False(Play.Get<AudioSource>("BGMusic").isPlaying);
		Assert.Equal(1f, Time.timeScale);
		Host.Step(0);
		Assert.False(game);
		Assert.Equal("Game", Application.loadedLevelName);

		Time.timeScale = 0f;
		// Yes on Menu also sets a time scale of 0 back to 1 before Menu loads.
		Confirm("Menu", "Yes");
		Assert.Equal(1f, Time.timeScale);
		Host.Step(0);
		Assert.Equal("Menu", Application.loadedLevelName);

		// ResetAll sets the gold to 0 and updates the counter in the same click.
		Confirm("ResetAll", "Yes");
		Assert.Equal(0, PlayerStats.GetGold());
		Assert.Equal("0", Play.Text("Cheese"));
	}

	[Fact]
	public void Game_places_a_map_and_starts_again_at_a_time_scale_of_1()
	{
		Play.Start("Game");
		// Background must hold exactly one child with one of the three map names; Single fails on
		// none or on more than one.
		Assert.Contains(GameObject.Find("Background").GetComponentsInChildren<Transform>().Single(t => t.gameObject.name != "Background").gameObject.name, new[] { "MapForest", "MapDesert", "MapLake" });
		Play.Get<GameState>("GameState").GameOver(0);
		Assert.Equal(0f, Time.timeScale);
		Play.Load("Game");
		Assert.Equal(1f, Time.timeScale);
		Play.Get<GameState>("GameState").GameOver(0);
		// Each win adds one to the stage, so two wins from stage 1 end at 3.
		Assert.Equal(3, PlayerStats.GetStage());
	}

	[Fact]
	public void Game_over_awards_a_win_but_not_a_loss_and_clears_the_field()
	{
		Play.Start("Logo");
		PlayerStats.ResetAll();
		PlayerStats.SetStage(3);
		PlayerStats.SetGold(10);
		Play.Load("Game");
		// These tagged objects are created after the load; the asserts below check that game over
		// destroys each one.
		GameObject[] field = new[] { "Enemy", "Player", "Projectile", "Props" }.Select(tag => new GameObject(tag) { tag = tag }).ToArray();
		GameState game = Play.Get<GameState>("GameState");
		game.GameOver(0);
		// Winning stage 3 gives 3 gold, 10 + 3 = 13, and moves the player on to stage 4.
		Assert.Equal(new[] { 13, 4 }, new[] { PlayerStats.GetGold(), PlayerStats.GetStage() });
		Assert.Equal("13", Play.Text("Cheese"));
		Assert.Contains("Victory", Play.Text("UI/MsgBox"));
		Assert.Contains("+3 ", Play.Text("UI/MsgBox"));
		Assert.All(field, g => Assert.False(g));
		// Game over moves the DeployArrow and the Laser under Game to y 10.
		Assert.Equal(10f, GameObject.Find("Game/DeployArrow").transform.position.y);
		Assert.Equal(10f, GameObject.Find("Game/Laser").transform.position.y);
		Assert.False(Play.Get<AudioSource>("BGMusic").isPlaying);
		Assert.True(game.GetIsGameOver());

		Play.Load("Game");
		// A loss leaves the gold and stage at 13 and 4, shows Defeat, and still sets the time
		// scale to 0.
		Play.Get<GameState>("GameState").GameOver(1);
		Assert.Equal(new[] { 13, 4 }, new[] { PlayerStats.GetGold(), PlayerStats.GetStage() });
		Assert.Contains("Defeat", Play.Text("UI/MsgBox"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Pause_above_0_and_resume_at_or_below_0()
	{
		Play.Start("Game");
		GameState game = Play.Get<GameState>("GameState");
		Transform control = new GameObject("Pause").transform;
		// A control at y 1 pauses, setting time scale 0 and stopping the music; at y 0 the same
		// call resumes both.
		control.position = new Vector3(0, 1, 0);
		game.TogglePause(control);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Play.Get<AudioSource>("BGMusic").isPlaying);
		control.position = new Vector3(0, 0, 0);
		game.TogglePause(control);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Play.Get<AudioSource>("BGMusic").isPlaying);
	}

	[Fact]
	public void Music_is_one_player_that_follows_the_setting_and_each_scene_clip()
	{
		Play.Start("Menu");
		AudioSource music = Play.Get<AudioSource>("BGMusic");
		Assert.True(music.isPlaying);
		// Two seconds of frames move the playing clip to 2; reloading Menu keeps the same source
		// at that position, while Game's other clip restarts playback from 0.
		Host.Step(2f);
		Play.Load("Menu");
		Assert.Same(music, Play.Get<AudioSource>("BGMusic"));
		Assert.Equal(2f, music.time);
		Play.Load("Game");
		Assert.Equal(new object[] { "GameMusic", true, 0f }, new object[] { music.clip.name, music.isPlaying, music.time });

		// Turning music off saves 0 and stops playback, and a later scene load does not start it
		// again.
		music.GetComponent<Music>().ToggleMusic();
		Assert.Equal(0, PlayerStats.GetMusic());
		Assert.False(music.isPlaying);
		Play.Load("Menu");
		Assert.False(music.isPlaying);
		music.GetComponent<Music>().ToggleMusic();
		Assert.True(music.isPlaying);

		Play.Start("Logo");
		PlayerStats.ResetAll();
		// With the setting already 0 before Menu loads, the scene's music never starts.
		PlayerStats.SetMusic(0);
		Play.Load("Menu");
		Assert.False(Play.Get<AudioSource>("BGMusic").isPlaying);
	}

	[Fact]
	public void Sorting_layer_reaches_every_sprite_and_text_and_Cooldown_goes_to_UI()
	{
		Play.Start("Menu");
		Assert.Equal("UI", Play.Get<SpriteRenderer>("Cheese").sortingLayerName);
		Assert.Equal("UI", Play.Get<MeshRenderer>("Cheese/Text").sortingLayerName);

		GameObject item = new GameObject("Item");
		item.AddComponent<SpriteRenderer>();
		ItemSortingLayer layer = item.AddComponent<ItemSortingLayer>();
		layer.layerName = "Units";
		layer.sortingOrder = 3;
		GameObject cooldown = new GameObject("Cooldown");
		cooldown.transform.parent = item.transform;
		cooldown.AddComponent<SpriteRenderer>();
		// The item's layer and order go to its own renderer, while the child named Cooldown gets
		// UI with order 1; both are set when this Step runs Start.
		Host.Step(0);
		Assert.Equal(new object[] { "Units", 3, "UI", 1 }, new object[] { item.GetComponent<Renderer>().sortingLayerName, item.GetComponent<Renderer>().sortingOrder, cooldown.GetComponent<Renderer>().sortingLayerName, cooldown.GetComponent<Renderer>().sortingOrder });
	}
}
