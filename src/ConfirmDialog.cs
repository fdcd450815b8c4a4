/*
 * Runs a yes/no prompt: SetSource records which action asked for confirmation in a static field
 * and sets the prompt text. A click on an object named "Yes" runs that action, and any other
 * button skips it; either way the clicked button's parent, the prompt itself, is destroyed.
 */
using UnityEngine;

public class ConfirmDialog : MonoBehaviour {
	// Source of Message
	static string sourceName;
	
	// MouseDown
	void OnMouseDown() {
		// An unmatched source, including null, makes a click do nothing.
		switch(sourceName) {
			case "ResetAll":
				if(gameObject.name == "Yes") {
					PlayerStats.ResetAll();
					// Update cash
					GameObject.Find("Cheese").GetComponent<Cheese>().UpdateCheeseCount();
				}
				ResetSource();
				Destroy(gameObject.transform.parent.gameObject);
			break;
			case "Menu":
				if(gameObject.name == "Yes") {
					// Reset time
					Time.timeScale = 1f;
					
					// Load Menu
					Application.LoadLevel("Menu");
				}
				Destroy(gameObject.transform.parent.gameObject);
			break;
			case "Restart":
				if(gameObject.name == "Yes") {
					// Stop music
					Music bgMusic = GameObject.Find("BGMusic").GetComponent<Music>();
					bgMusic.StopMusic();
					
					// Reset time
					Time.timeScale = 1f;
					
					// Restart game
					Application.LoadLevel("Game");
				}
				Destroy(gameObject.transform.parent.gameObject);
			break;
		}
	}
	
	// Set Source
	public void SetSource(string source) {
		sourceName = source;
		
		switch(sourceName) {
			case "ResetAll":
				gameObject.transform.FindChild("Text").GetComponent<TextMesh>().text = "Reset Game?";
			break;
			case "Menu":
				gameObject.transform.FindChild("Text").GetComponent<TextMesh>().text = "Go to Menu?";
			break;
			case "Restart":
				gameObject.transform.FindChild("Text").GetComponent<TextMesh>().text = "Restart?";
			break;
		}
	}
	
	// Reset Source
	void ResetSource() {
		sourceName = null;
	}
}
