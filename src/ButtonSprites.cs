/*
 * Maps a unit or skill name to a button sprite by fixed index into sprites loaded once from
 * Resources; any name not listed returns null.
 */
using UnityEngine;

public static class ButtonSprites 
{
	/// <summary>
	/// The highest index used is 33, so if fewer than 34 sprites load, some lookups throw.
	/// </summary>
	private static Sprite[] mySprite = Resources.LoadAll<Sprite>("Sprites/Buttons");

	public static Sprite GetSprite (string value)
	{
		switch (value)
		{
		case "Knight":
			return mySprite[26];
		case "Archer":
			return mySprite[27];
		case "Thief":
			return mySprite[28];
		case "Ninja":
			return mySprite[29];
		case "Warrior":
			return mySprite[30];
		case "Paladin":
			return mySprite[31];
		case "Laser":
			return mySprite[20];
		case "Heal":
			return mySprite[21];
		case "Meteor":
			return mySprite[22];
		case "Miner":
			return mySprite[23];
		case "Economist":
			return mySprite[33];
		case "Prospector":
			return mySprite[23];
		case "Arcane Mastery":
			return mySprite[32];
		default:
			return null;
		}
	}

	
}
