using UnityEngine;

/// <summary>
/// The MsgBox at the end of a match. A win awards the cleared stage's number in gold.
/// </summary>
public class Award : MonoBehaviour {
	// Give Award
	public void GiveAward(int whoWon) {
		// Message text
		TextMesh msgText = gameObject.transform.FindChild("Text").GetComponent<TextMesh>();
		
		if(whoWon == 0) { // Player Won
			// Gold for the stage just cleared
			int gold = PlayerStats.GetStage();
			PlayerStats.AddGold(gold);
			
			// Update cash
			GameObject.Find("Cheese").GetComponent<Cheese>().UpdateCheeseCount();
			
			msgText.text = "Victory!\n+" + gold.ToString("0") + " Gold";
		} else { // Enemy Won
			msgText.text = "Defeat!";
		}
	}
}
