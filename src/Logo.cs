/*
 * Waits counter seconds (four) after Start, then loads the scene named "menu".
 */
using UnityEngine;
using System.Collections;

public class Logo : MonoBehaviour {
	float counter = 4f;
	
	// Start
	void Start() {
		StartCoroutine("ShowLogo");
	}
	
	// Show Logo
	IEnumerator ShowLogo() {
		yield return new WaitForSeconds(counter);
		
		// Starts Game
		Application.LoadLevel("menu");
		StopCoroutine("ShowLogo");
	}
}
