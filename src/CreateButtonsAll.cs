using UnityEngine;

public class CreateButtonsAll : MonoBehaviour {
	/// <summary>
	/// Chooses between the unit list and the skill list. The grid holds up to 12 buttons, but only
	/// 6 classes exist, so the loop stops once the list runs out.
	/// </summary>
	public int buttonType; // 0 = Player, 1 = Skill
	
	public GameObject buttonPreFab;
	public Vector3 buttonPosition, buttonOffset;
	Vector3 parentPos;
	
	GameObject buttonInstance;
	string[] buttonClasses;
	int classIndex = 0;
	float posX;
	
	// Item Class Setup
	string[] itemSetup;
	GameObject[] selectButtons;

	// Awake
	void Awake() {
		parentPos = gameObject.transform.position;
		posX = parentPos.x + buttonPosition.x;

		// Player or Skills
		if(buttonType == 0) {
			buttonClasses = new string[6] {"Knight", "Archer", "Thief", "Ninja", "Warrior", "Paladin"};
		} else {
			buttonClasses = new string[6] {"Laser", "Heal", "Meteor", "Economist", "Prospector", "Arcane Mastery"};
		}

		// Create Buttons
		for(int row = 0; row < 4; row++) {
			for(int col = 0; col < 3; col++) {
				// This exits only the inner loop. The outer loop keeps running but creates nothing
				// more.
				if(classIndex >= buttonClasses.Length) {
					break;
				}
			
				// Create button instance
				buttonInstance = Instantiate(buttonPreFab, new Vector3(posX, buttonPosition.y + parentPos.y, parentPos.z), Quaternion.identity) as GameObject;
				buttonInstance.transform.parent = gameObject.transform;
			
				// Set button class
				buttonInstance.GetComponent<ToggleAvailable>().SetItemClass(buttonClasses[classIndex]);
			
				// Increment X
				posX += buttonOffset.x;
			
				classIndex++;
			}
		
			// Reset X
			posX = parentPos.x + buttonPosition.x;
		
			// Increment Y
			buttonPosition.y -= buttonOffset.y;
		}
	}
	
	// Start
	void Start() {
		// Set Toggle Status
		selectButtons = GameObject.FindGameObjectsWithTag("AvailableBox");
		
		// Get previous setup from save
		if(buttonType == 0) {
			itemSetup = PlayerStats.GetUnitsSetup().Split(','); // General split from units save
		} else {
			itemSetup = PlayerStats.GetSkillsSetup().Split(','); // General split from skills save
		}
		// Each saved entry is offered to every button. An empty save gives one empty entry.
		foreach(string itemInSetup in itemSetup) {
			// Get the buttons class and set the status
			foreach(GameObject selectButton in selectButtons) {
				selectButton.GetComponent<ToggleAvailable>().OnLoadSelectItem(itemInSetup);
			}
		}
	}
}
