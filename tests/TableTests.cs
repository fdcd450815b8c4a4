/*
 * Tests for the game's tables and helpers: unit stats by class and level with stage-dependent
 * enemy scaling, damage and random helpers, gold and button setups saved through PlayerPrefs,
 * credits text, lookups of Resources by name, and Play Games sign-in routing. Several tests change
 * shared static state (stage, PlayerPrefs, Application.isEditor, Console.Out), so each assert
 * depends on the calls made before it.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class TableTests
{
	/// <summary>
	/// Returns the stat values for the given keys in key order; a key absent from the Hashtable
	/// comes back as null.
	/// </summary>
	static object[] Stats(string unitClass, int level, params string[] keys)
	{
		Hashtable stats = UnitStats.GetUnitStats(unitClass, level);
		return keys.Select(k => stats[k]).ToArray();
	}

	[Fact]
	public void Unit_stats_scale_units_by_level_and_enemies_by_level_plus_stage()
	{
		// Enemy stats read the current stage, so it is fixed before any lookup.
		PlayerStats.SetStage(1);
		Assert.Equal(new object[] { 4, 21 }, new[] { Stats("Knight", 1, "atk")[0], Stats("Knight", 10, "atk")[0] });
		Assert.Equal(new object[] { 15, 15, null }, Stats("Laser", 5, "cost", "cooldown", "hp"));
		Assert.Equal(new object[] { 0, 1, 20 }, Stats("Thief", 1, "atk", "hp", "score"));
		Assert.Equal(new object[] { 0, 1 }, Stats("Kobold", 9, "atk", "hp"));
		Assert.Empty(UnitStats.GetUnitStats("Tornado", 1));
		// Orc at level 5 on stage 1 must equal Orc at level 1 on stage 5, since both sum to 6.
		object[] orcAtLevel5 = Stats("Orc", 5, "atk", "hp");
		PlayerStats.SetStage(5);
		Assert.Equal(orcAtLevel5, Stats("Orc", 1, "atk", "hp"));
		// Ogre move speed steps from 1 to 2 between stage 19 and stage 20.
		PlayerStats.SetStage(19);
		Assert.Equal(1, Stats("Ogre", 1, "ms")[0]);
		PlayerStats.SetStage(20);
		Assert.Equal(2, Stats("Ogre", 1, "ms")[0]);
	}

	[Fact]
	public void Combat_values_and_chance()
	{
		Assert.Equal(7, Utilities.GetScaleValue(0, 7, 100));
		Assert.Equal(new[] { 75, 7, 0 }, new[] { Utilities.GetDamage(100, 25), Utilities.GetDamage(10, 33), Utilities.GetDamage(100, 100) });
		Utilities.RandomSeed();
		// Over 300 draws, Randomize(0, 3) yields exactly 0, 1 and 2, so the upper bound is never
		// returned.
		Assert.Equal(new[] { 0, 1, 2 }, Enumerable.Range(0, 300).Select(i => Utilities.Randomize(0, 3)).Distinct().OrderBy(i => i));
	}

	[Fact]
	public void Save_data_adds_gold_either_way_and_keeps_levels_and_setups()
	{
		// Clears earlier saves so gold starts from a known value.
		PlayerPrefs.DeleteAll();
		PlayerStats.SetGold(10);
		PlayerStats.AddGold(5);
		Assert.Equal(15, PlayerStats.GetGold());
		// A negative amount may take gold below zero: 15 - 20 = -5.
		PlayerStats.AddGold(-20);
		Assert.Equal(-5, PlayerStats.GetGold());
		PlayerStats.SetUnit("Ninja", 3);
		PlayerStats.SetSkill("Heal", 2);
		Assert.Equal(new[] { 3, 2 }, new[] { PlayerStats.GetButton("Ninja"), PlayerStats.GetButton("Heal") });
	}

	[Fact]
	public void Credits_give_the_same_text_on_every_call()
	{
		string first = Credits.Message();
		Assert.Equal(first, Credits.Message());
		Assert.Equal(3, first.Split('\n').Length);
	}

	[Fact]
	public void Button_pictures_and_materials_come_from_Resources_by_name()
	{
		Assert.Equal(new[] { "26-Knight", "33-Economist", "23-Miner", "32-ArcaneMastery" }, new[] { "Knight", "Economist", "Prospector", "Arcane Mastery" }.Select(n => ButtonSprites.GetSprite(n).name));
		Assert.Null(ButtonSprites.GetSprite("Tornado"));
		Assert.Equal("Default", Materials.GetMaterial("Default").name);
		Assert.Null(Materials.GetMaterial("Stone"));
	}

	[Fact]
	public void Play_Games_sign_in_goes_through_the_client_for_the_platform_and_is_refused()
	{
		// Console output is captured so the test can see which client logged.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			GoogleScript.StartGooglePlay();
			Assert.IsType<PlayGamesPlatform>(Social.Active);
			GoogleScript.LoginToGooglePlay();
			Assert.Contains("AndroidClient", log.ToString());
			// In editor mode, sign-in goes through the dummy client, which reports failure.
			Application.isEditor = true;
			bool? signedIn = null;
			Social.localUser.Authenticate(success => signedIn = success);
			Assert.Contains("DummyClient", log.ToString());
			Assert.False(signedIn);
		}
		finally
		{
			// Restores the shared statics changed above for other tests.
			Application.isEditor = false;
			Console.SetOut(console);
		}
	}
}
