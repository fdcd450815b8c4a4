/*
 * Static helpers for stat scaling, percentage damage, random numbers, and loading prefabs from
 * Resources by path.
 */
using UnityEngine;

public static class Utilities {
	public static int GetScaleValue(float level, float min, float max) {
		// Level 0 returns min, and growth is quadratic in level; Knight atk (3 to 500) is 4 at
		// level 1.
		return Mathf.FloorToInt((0.8f + level / 50) * level * ((max - min) / 275.222f) + min + 0.1f);
	}
	
	public static int GetDamage(int dmg, int def) {
		// def is a percentage cut: def 25 turns 500 damage into 375.
		return Mathf.CeilToInt(dmg * (1 - def * 0.01f));
	}
	
	public static void RandomSeed() {
		Random.seed = System.DateTime.Now.Millisecond;
	}
	
	public static int Randomize(int min, int max) {
		return Random.Range(min, max);
	}
	
	public static GameObject GetPreFab(string value) {
		switch(value) {
			case "Confirm":
				return (GameObject)Resources.Load("PreFabs/UI/Global/Confirm");
			default:
			return null;
		}
	}
	
	// Get Random Game Map
	public static GameObject GetMap() {
		GameObject[] map = new GameObject[3];
		map[0] = (GameObject)Resources.Load("PreFabs/Map/MapForest");
		map[1] = (GameObject)Resources.Load("PreFabs/Map/MapDesert");
		map[2] = (GameObject)Resources.Load("PreFabs/Map/MapLake");

		// Integer Random.Range excludes max, giving an index from 0 to 2.
		int mapIndex = Randomize(0, map.Length);
		return map[mapIndex];
	}
}
