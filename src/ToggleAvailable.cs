using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A unit or skill button of the Menu's grids. Selected shows white, not selected grey.
/// </summary>
public class ToggleAvailable : MonoBehaviour {
	// Unit or skill class of this button
	string itemClass;
	
	// Set Item Class
	public void SetItemClass(string value) {
		itemClass = value;
		
		// Button picture
		gameObject.GetComponent<SpriteRenderer>().sprite = ButtonSprites.GetSprite(itemClass);
		SetSelected(false);
	}
	
	// Select item from save
	public void OnLoadSelectItem(string item) {
		if(item == itemClass) {
			SetSelected(true);
		}
	}
	
	// MouseDown
	void OnMouseDown() {
		// Units grid or skills grid
		bool isUnit = gameObject.transform.parent.GetComponent<CreateButtonsAll>().buttonType == 0;
		
		// Saved setup without empty entries
		List<string> itemSetup = new List<string>((isUnit ? PlayerStats.GetUnitsSetup() : PlayerStats.GetSkillsSetup()).Split(','));
		itemSetup.RemoveAll(item => item == string.Empty);
		
		// Toggle in or out; a locked item (level 0) is not switched on
		if(itemSetup.Contains(itemClass)) {
			itemSetup.Remove(itemClass);
		} else if(PlayerStats.GetButton(itemClass) > 0) {
			itemSetup.Add(itemClass);
		}
		
		// Save setup
		if(isUnit) {
			PlayerStats.SetUnitsSetup(string.Join(",", itemSetup.ToArray()));
		} else {
			PlayerStats.SetSkillsSetup(string.Join(",", itemSetup.ToArray()));
		}
		SetSelected(itemSetup.Contains(itemClass));
	}
	
	// Show status
	void SetSelected(bool isSelected) {
		gameObject.GetComponent<SpriteRenderer>().color = isSelected ? Color.white : Color.grey;
	}
}
