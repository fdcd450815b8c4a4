/*
 * At Start, copies one sorting layer name and order onto every SpriteRenderer and TextMesh
 * renderer on this object and its children, so the item draws as one group. A direct child named
 * "Cooldown" then gets layer "UI" and order 1.
 */
using UnityEngine;

public class ItemSortingLayer : MonoBehaviour {
	// Sorting Layer Name and Order Setting
	public string layerName;
	public int sortingOrder;
	
	SpriteRenderer[] itemSprites;
	TextMesh[] textMeshes;
	
	void Start () {
		// Sprite Renderers
		itemSprites = gameObject.GetComponentsInChildren<SpriteRenderer>();
		foreach(SpriteRenderer itemSprite in itemSprites) {
			itemSprite.sortingLayerName = layerName;
			itemSprite.sortingOrder = sortingOrder;
		}
		
		// Text Renderers
		textMeshes = gameObject.GetComponentsInChildren<TextMesh>();
		foreach(TextMesh textMesh in textMeshes) {
			textMesh.renderer.sortingLayerName = layerName;
			textMesh.renderer.sortingOrder = sortingOrder;
		}
		
		// TextMesh via immediate descendant
		if(gameObject.transform.FindChild("Text") != null) {
			gameObject.transform.FindChild("Text").GetComponent<MeshRenderer>().sortingLayerName = layerName;
			gameObject.transform.FindChild("Text").GetComponent<MeshRenderer>().sortingOrder = sortingOrder;
		}
		
		// Cooldown via immediate descendant
		if(gameObject.transform.FindChild("Cooldown") != null) {
			// This runs after the loops, so it overrides the shared values they gave the Cooldown
			// sprite.
			gameObject.transform.FindChild("Cooldown").GetComponent<SpriteRenderer>().sortingLayerName = "UI";
			gameObject.transform.FindChild("Cooldown").GetComponent<SpriteRenderer>().sortingOrder = 1;
		}
	}
}
