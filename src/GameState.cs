using UnityEngine;

public class GameState : MonoBehaviour {
	// Scripts
	private GameObject[] collection;
	Award awardScript;
	Music bgMusic;
	
	// Levels
	int stageLevel;
	
	// Game state
	bool isGameOver = false;

	// Awake
	void Awake() {		
		// Must run before anything below reads stage or gold.
		PlayerStats.InitialSetup();
		
		switch(Application.loadedLevelName) {
			case "Game":				
				// Get Cheese Count
				if(GameObject.Find("Cheese").GetComponent<Cheese>()) {
					GameObject.Find("Cheese").GetComponent<Cheese>().UpdateCheeseCount();
				}
				
				// Get stage level
				stageLevel = PlayerStats.GetStage();
				
				// Add map to stage
				GameObject mapInstance = Instantiate(Utilities.GetMap(), new Vector3(0, 0.4f, 5), Quaternion.identity) as GameObject;
				mapInstance.transform.parent = GameObject.Find("Background").transform;
		
				// Get Award Script
				awardScript = GameObject.Find("UI/MsgBox").GetComponent<Award>();
		
				// Get BGMusic
				bgMusic = GameObject.Find("BGMusic").GetComponent<Music>();
				
				// Reset temporary settings
				ResetDefaultSettings();
			break;
			case "Menu":
				// Get Cheese Count
				if(GameObject.Find("Cheese").GetComponent<Cheese>()) {
					GameObject.Find("Cheese").GetComponent<Cheese>().UpdateCheeseCount();
				}
			break;
		}
	}

	// Start
	void Start() {
		switch(Application.loadedLevelName) {
				case "Game":
				break;
		}		
	}	
	
	// GameState Handler
	public void GameOver(int whoWon) {
		// Game is over state
		isGameOver = true;
		
		// Award score
		if(whoWon == 0) { // Player Won
			awardScript.GiveAward(0);
			
			// Advance to next stage
			stageLevel++;
			PlayerStats.SetStage(stageLevel);
		} else { // Enemy Won
			awardScript.GiveAward(1);
		}
		
		// Clean enemies
		collection = GameObject.FindGameObjectsWithTag("Enemy");
		foreach(GameObject enemy in collection) Destroy(enemy);
		
		// Clean players
		collection = GameObject.FindGameObjectsWithTag("Player");
		foreach(GameObject player in collection) Destroy(player);
		
		// Clean projectiles
		collection = GameObject.FindGameObjectsWithTag("Projectile");
		foreach(GameObject projectile in collection) Destroy(projectile);
		
		// Clean props
		collection = GameObject.FindGameObjectsWithTag("Props");
		foreach(GameObject prop in collection) Destroy(prop);
		
		// Hide deploy arrow
		GameObject.Find("Game/DeployArrow").transform.position = new Vector3(0, 10, 0);
		
		// Hide laser at site
		GameObject.Find("Game/Laser").transform.position = new Vector3(0, 10, 0);
		
		// Pause game
		Time.timeScale = 0f;
		
		// Stop BGMusic
		bgMusic.StopMusic();
	}
	
	// Toggle Pause
	public void TogglePause(Transform control) {
		// The control's height stands for the pause state: above 0 pauses, 0 or below resumes.
		if(control.position.y > 0) {
			Time.timeScale = 0f;
			
			bgMusic.PauseMusic();
		} else {
			Time.timeScale = 1f;
			
			bgMusic.PlayMusic();
		}
	}
	
	// Check game state
	public bool GetIsGameOver() {
		return isGameOver;
	}
	
	// Default Settings
	public void ResetDefaultSettings() {
		// Time runs again after a paused or finished match
		Time.timeScale = 1f;
	}
}
