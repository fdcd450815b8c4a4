/*
 * Returns the first material loaded from Resources whose name matches exactly, or null if none
 * does.
 */
using UnityEngine;

public class Materials : MonoBehaviour 
{
	private static Material[] myMaterials = Resources.LoadAll<Material>("Materials");

	public static Material GetMaterial (string value)
	{
		foreach(Material m in myMaterials)
		{
			if(m.name == value)
			{
				return m;
			}
		}
		return null;
	}
	
}
