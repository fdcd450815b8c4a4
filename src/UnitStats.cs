/*
 * Builds a new Hashtable of stats for a named skill, player unit or enemy. GetUnitStats first
 * stores per-class attack and hit point bounds in static fields, and a private builder for that
 * class then fills the shared table. The builder scales attack and hit points between those bounds
 * with Utilities.GetScaleValue. Player stats scale on the given level alone, while enemy stats
 * scale on level plus the saved stage from PlayerStats. Values are stored as boxed ints, except
 * the string under "text", so callers must cast what they read.
 */
using UnityEngine;
using System.Collections;

public static class UnitStats {
	// Units
	static Hashtable unitStats = new Hashtable();
	/// <summary>
	/// Scaling bounds for the class being built. Each case sets them before calling its builder,
	/// which reads them; without that step a builder would use the previous class's bounds.
	/// </summary>
	static int maxAtk, minAtk, maxHP, minHP;
	/// <summary>
	/// Read from PlayerStats on every GetUnitStats call; enemy builders add it to the unit level.
	/// </summary>
	static int stageLevel;

	public static Hashtable GetUnitStats(string unitClass, int level) {
		unitStats = new Hashtable();
		stageLevel = PlayerStats.GetStage();
		
		// A class name that matches no case returns the new empty table.
		switch(unitClass) {
			// Skills
			case "Meteor":
				// Example: Meteor level 1 gives floor(0.82 * (940 / 275.222) + 60.1) =
				// floor(62.90) = 62.
				unitStats["atk"] = Utilities.GetScaleValue(level, 60, 1000);
				unitStats["cost"] = 10;
				unitStats["cooldown"] = 15;
				unitStats["text"] = "[Armageddon]\nActive\nDeals damage to all units";
				break;
			case "Laser":
				unitStats["atk"] = Utilities.GetScaleValue(level, 40, 1000);
				unitStats["cost"] = 15;
				unitStats["cooldown"] = 15;
				unitStats["text"] = "[Lane Buster]\nActive\nDeals damage to enemies on the selected lane";
				break;
			case "Heal":
				unitStats["atk"] = Utilities.GetScaleValue(level, 50, 1000);
				unitStats["cost"] = 10;
				unitStats["cooldown"] = 10;
				unitStats["text"] = "[Refreshing!]\nActive\nRecover X amount of HP to all friendly units";
				break;
			case "Economist":
				// Passive skills store zeros for every number.
				unitStats["atk"] = 0;
				unitStats["cost"] = 0;
				unitStats["cooldown"] = 0;
				unitStats["text"] = "[Head start]\nPassive\nIncrease starting gold by 3 per level.\nMaximum level is 5";
				break;
			case "Prospector":
				unitStats["atk"] = 0;
				unitStats["cost"] = 0;
				unitStats["cooldown"] = 0;
				unitStats["text"] = "[Overtime]\nPassive\nIncrease gold generation rate by 1 per level\nMaximum level is 3";
				break;
			case "Arcane Mastery":
				unitStats["atk"] = 0;
				unitStats["cost"] = 0;
				unitStats["cooldown"] = 0;
				unitStats["text"] = "[Mana tap]\nPassive\nIncrease mana generation rate by 1 per level\nMaximum level is 3";
				break;
			
			// Players
			case "Knight":
				maxAtk = 500;
				minAtk = 3;
				maxHP = 3000;
				minHP = 20;
				// The builder's return value is ignored; its effect is filling unitStats.
				GetKnight(level);
				break;
			case "Archer":
				maxAtk = 700;
				minAtk = 3;
				maxHP = 1200;
				minHP = 10;
				GetArcher(level);
				break;
			// Thief and Kobold use fixed numbers, so their cases set no bounds, and the bounds
			// fields keep the values from earlier calls.
			case "Thief":
				GetThief(level);
				break;
			case "Paladin":
				maxAtk = 550;
				minAtk = 18;
				maxHP = 3500;
				minHP = 120;
				GetPaladin(level);
				break;
			case "Ninja":
				maxAtk = 700;
				minAtk = 15;
				maxHP = 1400;
				minHP = 32;
				GetNinja(level);
				break;
			case "Warrior":
				maxAtk = 1000;
				minAtk = 28;
				maxHP = 2200;
				minHP = 72;
				GetWarrior(level);
				break;
				
			// Enemies
			case "Orc":
				maxAtk = 180;
				minAtk = 2;
				maxHP = 2000;
				minHP = 20;
				GetOrc(level);
				break;
			case "Goblin":
				maxAtk = 90;
				minAtk = 1;
				maxHP = 500;
				minHP = 9;
				GetGoblin(level);
				break;
			case "Ogre":
				maxAtk = 250;
				minAtk = 14;
				maxHP = 2000;
				minHP = 58;
				GetOgre(level);
				break;
			case "Necro":
				maxAtk = 100;
				minAtk = 3;
				maxHP = 500;
				minHP = 11;
				GetNecro(level);
				break;
			case "Golem":
				maxAtk = 500;
				minAtk = 10;
				maxHP = 5000;
				minHP = 500;
				GetGolem(level);
			break;
			case "Dragon":
				maxAtk = 1000;
				minAtk = 15;
				maxHP = 10000;
				minHP = 1000;
				GetDragon(level);
			break;
			case "OrcKing":
				maxAtk = 1500;
				minAtk = 20;
				maxHP = 50000;
				minHP = 5000;
				GetOrcKing(level);
				break;
			// Special: Enemies that take away resources
			case "Kobold":
				GetKobold(level);
			break;
		}
		return unitStats;
	}
	
	// Player
	private static Hashtable GetKnight(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level, minAtk, maxAtk);
		// Example: Knight level 10 hp is floor((0.8 + 10/50) * 10 * (2980 / 275.222) + 20 + 0.1) =
		// floor(128.38) = 128. At level 0, every scaled value equals its minimum.
		unitStats["hp"] = Utilities.GetScaleValue(level, minHP, maxHP);
		unitStats["def"] = 25;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 3;
		unitStats["range"] = 0;
		unitStats["cost"] = 5;
		unitStats["cooldown"] = 3;
		unitStats["score"] = 1;
		unitStats["text"] = "[Tank]\n+25% defense against Orcs";
		unitStats["mod"] = 0;
		return unitStats;
	}
	private static Hashtable GetArcher(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level, minHP, maxHP);
		unitStats["def"] = 0;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 2;
		// Archer is the only player unit with range 1.
		unitStats["range"] = 1;
		unitStats["cost"] = 10;
		unitStats["cooldown"] = 6;
		unitStats["score"] = 1;
		unitStats["text"] = "[Range]\n-25% damage against Orcs";
		unitStats["mod"] = 0;
		return unitStats;
	}
	private static Hashtable GetWarrior(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level, minHP, maxHP);
		unitStats["def"] = 25;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 3;
		unitStats["range"] = 0;
		unitStats["cost"] = 15;
		unitStats["cooldown"] = 8;
		unitStats["score"] = 1;
		unitStats["text"] = "[Life Steal]\n+25% damage against Ogres\n+25% defense against Ogres\n-25% defense against Goblins";
		// mod rises by one per level from 14, so level 5 stores 19.
		unitStats["mod"] = 14 + level;
		return unitStats;
	}
	private static Hashtable GetNinja(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level, minHP, maxHP);
		unitStats["def"] = 25;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 5;
		unitStats["range"] = 0;
		unitStats["cost"] = 10;
		unitStats["cooldown"] = 10;
		unitStats["score"] = 1;
		unitStats["text"] = "[Lightning Quick]\n(30 + Lvl)% chance to dodge attacks\n+25% defense against Goblins\nTeleports to Goblins";
		// mod is 30 plus level, the same figure the text gives as the dodge percentage.
		unitStats["mod"] = 30 + level;
		return unitStats;
	}
	private static Hashtable GetThief(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = 0;
		unitStats["hp"] = 1;
		unitStats["def"] = 0;
		unitStats["aspd"] = 0;
		unitStats["ms"] = 4;
		unitStats["range"] = 0;
		unitStats["cost"] = 0;
		unitStats["cooldown"] = 15;
		// score is 19 plus level, so level 1 gives 20, matching the 20 gold named in the text.
		unitStats["score"] = 19 + level;
		unitStats["text"] = "[Steals Gold]\nSteals 20 gold. Increases by 1 per level";
		unitStats["mod"] = 0;
		return unitStats;
	}
	private static Hashtable GetPaladin(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level, minHP, maxHP);
		unitStats["def"] = 15;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 2;
		unitStats["range"] = 0;
		unitStats["cost"] = 15;
		unitStats["cooldown"] = 6;
		unitStats["score"] = 1;
		unitStats["text"] = "[Regenerates Health]\n+15% defense against all enemy types\nRegenerates health when taking damage";
		// mod rises by one per level from 7, so level 3 stores 10.
		unitStats["mod"] = 7 + level;
		return unitStats;
	}
	
	// Enemies
	private static Hashtable GetOrc(int level) {
		unitStats["level"] = level;
		// Example: Orc level 1 on stage 5 scales at 6, giving atk floor(0.92 * 6 * (178 / 275.222)
		// + 2.1) = floor(5.67) = 5.
		unitStats["atk"] = Utilities.GetScaleValue(level + stageLevel, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level + stageLevel, minHP, maxHP);
		unitStats["def"] = 25;
		unitStats["aspd"] = 1;
		// Orc movement speed and score equal the level passed in, not the stage-adjusted value.
		unitStats["ms"] = level;
		unitStats["range"] = 0;
		unitStats["cost"] = 0;
		unitStats["cooldown"] = 0;
		unitStats["score"] = level;
		unitStats["text"] = "[Uglies]\n+25% defense against Archers";
		unitStats["mod"] = 0;
		return unitStats;
	}
	private static Hashtable GetGoblin(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level + stageLevel, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level + stageLevel, minHP, maxHP);
		unitStats["def"] = 25;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 1;
		unitStats["range"] = 1;
		unitStats["cost"] = 0;
		unitStats["cooldown"] = 0;
		unitStats["score"] = 1;
		unitStats["text"] = "[Annoying]\n-25% defense against Ninjas";
		unitStats["mod"] = 0;
		return unitStats;
	}
	private static Hashtable GetOgre(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level + stageLevel, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level + stageLevel, minHP, maxHP);
		unitStats["def"] = 25;
		unitStats["aspd"] = 1;
		// Ogres move at 1 before stage 20 and at 2 from stage 20 onward.
		if(stageLevel < 20) {
			unitStats["ms"] = 1;
		} else {
			unitStats["ms"] = 2;
		}
		unitStats["range"] = 0;
		unitStats["cost"] = 0;
		unitStats["cooldown"] = 0;
		unitStats["score"] = level;
		unitStats["text"] = "[Ogre Smash!]\n-25% defense against Warriors";
		unitStats["mod"] = 0;
		return unitStats;
	}
	private static Hashtable GetNecro(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level + stageLevel, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level + stageLevel, minHP, maxHP);
		unitStats["def"] = 25;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 1;
		unitStats["range"] = 1;
		unitStats["cost"] = 0;
		unitStats["cooldown"] = 0;
		unitStats["score"] = 1;
		unitStats["text"] = "[Splash Damage]\n-25% defense against Paladins";
		unitStats["mod"] = 0;
		return unitStats;
	}
	private static Hashtable GetGolem(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level + stageLevel, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level + stageLevel, minHP, maxHP);
		// Golem def of 50 is the highest of any class built here.
		unitStats["def"] = 50;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 1;
		unitStats["range"] = 1;
		unitStats["cost"] = 0;
		unitStats["cooldown"] = 0;
		unitStats["score"] = 20;
		unitStats["text"] = "[Impenetrable]\n+50% defense against all player units";
		// mod repeats the atk computation, halves it and rounds down: level 1 on stage 0 gives atk
		// 11 and mod 5.
		unitStats["mod"] = Mathf.FloorToInt(Utilities.GetScaleValue(level + stageLevel, minAtk, maxAtk) * 0.5f);
		return unitStats;
	}
	private static Hashtable GetDragon(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level + stageLevel, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level + stageLevel, minHP, maxHP);
		unitStats["def"] = 25;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 1;
		unitStats["range"] = 1;
		unitStats["cost"] = 0;
		unitStats["cooldown"] = 0;
		unitStats["score"] = 20;
		unitStats["text"] = "[Massive AoE]\n+25% defense against all player units";
		unitStats["mod"] = 0;
		return unitStats;
	}
	private static Hashtable GetOrcKing(int level) {
		unitStats["level"] = level;
		unitStats["atk"] = Utilities.GetScaleValue(level + stageLevel, minAtk, maxAtk);
		unitStats["hp"] = Utilities.GetScaleValue(level + stageLevel, minHP, maxHP);
		unitStats["def"] = 25;
		unitStats["aspd"] = 1;
		unitStats["ms"] = 1;
		unitStats["range"] = 1;
		unitStats["cost"] = 0;
		unitStats["cooldown"] = 0;
		unitStats["score"] = 20;
		unitStats["text"] = "[Final Boss]\n+25% defense against all player units";
		unitStats["mod"] = 0;
		return unitStats;
	}
	
	// Special
	private static Hashtable GetKobold(int level) {
		// Kobold uses level only for the level entry; every other value is fixed.
		unitStats["level"] = level;
		unitStats["atk"] = 0;
		unitStats["hp"] = 1;
		unitStats["def"] = 0;
		unitStats["aspd"] = 0;
		unitStats["ms"] = 4;
		unitStats["range"] = 0;
		unitStats["cost"] = 0;
		unitStats["cooldown"] = 0;
		unitStats["score"] = 0;
		unitStats["text"] = "[Steals Mana]\nSteals 3 mana";
		unitStats["mod"] = 0;
		return unitStats;
	}
}
