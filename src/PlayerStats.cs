using UnityEngine;

public class PlayerStats
{
	// Set stats for new user
	public static void InitialSetup ()
	{
		// GetString returns an empty string, not null, for a missing key, so the empty check is
		// what detects a new user.
		if(PlayerStats.GetUnitsSetup() == null)
		{
			ResetAll ();
		}
		if(PlayerStats.GetUnitsSetup() == string.Empty)
		{
			ResetAll ();
		}
		if(PlayerStats.GetUnitsSetup() == string.Empty)
		{
			ResetAll ();
		}
	}
	
	// Reset player stats
	public static void ResetAll ()
	{
		// Clear all
		PlayerPrefs.DeleteAll ();
		
		// Set Music
		SetMusic (1);
		
		// Set Sounds
		SetSounds (1);
		
		// Set stage to one
		SetStage (1);
		
		// Setup Skills
		PlayerStats.SetSkillsSetup(string.Empty);
		// Skill and unit levels use their bare names as keys, so a name matching Gold, Music or
		// Stage would overwrite that setting.
		PlayerStats.SetSkill ("Laser", 0);
		PlayerStats.SetSkill ("Heal", 0);
		PlayerStats.SetSkill ("Meteor", 0);
		PlayerStats.SetSkill ("Tornado", 0);
		PlayerStats.SetSkill ("Economist", 0);
		PlayerStats.SetSkill ("Prospector", 0);
		PlayerStats.SetSkill ("Arcane Mastery", 0);
		
		// Setup Units
		PlayerStats.SetUnitsSetup("Knight"); 
		// Knight starts at level 1 as the only unlocked unit; other units start at 0.
		PlayerStats.SetUnit ("Knight", 1);
		PlayerStats.SetUnit ("Archer", 0);
		PlayerStats.SetUnit ("Warrior", 0);
		PlayerStats.SetUnit ("Ninja", 0);
		PlayerStats.SetUnit ("Thief", 0);
		PlayerStats.SetUnit ("Paladin", 0);
	} 
	
	// Add gold to account
	public static void AddGold (int amount)
	{
		int gold;
		// Plain int addition; a negative amount subtracts, and nothing keeps the total from going
		// below zero or wrapping on overflow.
		gold = GetGold () + amount;
		PlayerPrefs.SetInt ("Gold", gold);
	}
	
	// Set gold
	public static void SetGold (int value)
	{
		PlayerPrefs.SetInt ("Gold", value);
	}
	// Set Music status
	public static void SetMusic (int value)
	{
		PlayerPrefs.SetInt ("Music", value);
	}
	
	// Set Sounds status
	public static void SetSounds (int value)
	{
		PlayerPrefs.SetInt ("Sounds", value);
	}

	// Set stage
	public static void SetStage (int stage)
	{
		PlayerPrefs.SetInt ("Stage", stage);
	}

	// Set unit level
	public static void SetUnit (string unitClass, int level)
	{
		PlayerPrefs.SetInt(unitClass, level);
	}

	// Set unit setup
	public static void SetUnitsSetup (string value)
	{
		PlayerPrefs.SetString ("UnitsSetup", value);
	}

	// Set skill level
	public static void SetSkill (string skillClass, int level)
	{
		PlayerPrefs.SetInt (skillClass, level);
	}

	// Set skill Setup
	public static void SetSkillsSetup (string value)
	{
		PlayerPrefs.SetString ("SkillsSetup", value);
	}
	
	// Get gold amount
	public static int GetGold ()
	{
		// Missing keys read as 0.
		return PlayerPrefs.GetInt ("Gold");
	}
	
	// Get Music value
	public static int GetMusic ()
	{
		return PlayerPrefs.GetInt ("Music");
	}
	
	// Get Sounds value
	public static int GetSounds ()
	{
		return PlayerPrefs.GetInt ("Sounds");
	}

	// Get stage
	public static int GetStage ()
	{
		return PlayerPrefs.GetInt ("Stage");
	}

	// Get Units setup
	public static string GetUnitsSetup ()
	{
		return PlayerPrefs.GetString ("UnitsSetup");
	}
	
	// Get skills setup
	public static string GetSkillsSetup ()
	{
		return PlayerPrefs.GetString ("SkillsSetup");
	}

	// Get Button
	public static int GetButton (string unitClass)
	{
		// Reads the same key as SetUnit, so this returns the stored unit or skill level.
		return PlayerPrefs.GetInt (unitClass);
	}
}
