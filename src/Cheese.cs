using UnityEngine;

/// <summary>
/// Persistent single gold display that shows the saved gold.
/// </summary>
public class Cheese : MonoBehaviour {
	private static Cheese instance = null;
	public static Cheese Instance {
		get { return instance; }
	}
	
	// UI Cheese Count Display
	private static int cheeseCount = 0;
	
	// Awake
	void Awake() {
		// If instance already exists, delete this instance
		if(instance != null && instance != this) {
			// Return right away so the duplicate never writes to the display before it is
			// destroyed.
			Destroy(gameObject);
			return;
		}
		
		// This would be the only instance, save it as static reference
		instance = this;
		// Kept across scene loads so Menu and Game share one counter.
		DontDestroyOnLoad(gameObject);
		
		// Cheese counter
		UpdateCheeseCount();
	}
	
	// Start
	void Start() {		
		// Update cheese counter
		UpdateCheeseCount();
	}
	
	// Update (Cheese Count)
	public void UpdateCheeseCount() {
		// Update player gold
		cheeseCount = PlayerStats.GetGold();
		
		// Set UI count
		gameObject.transform.FindChild("Text").GetComponent<TextMesh>().text = cheeseCount.ToString("0");
	}
	
	/// <summary>
	/// A positive value moves the counter left.
	/// </summary>
	public void MoveCheese(float value) {
		// Move Cheese along X
		gameObject.transform.position = new Vector3(gameObject.transform.position.x - value, gameObject.transform.position.y, gameObject.transform.position.z);
	}
}
