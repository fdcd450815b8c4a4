using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the example does: scenes from its scene loader, frames, clicks
static class Play
{
	// A new player starting at a scene
	public static void Start(string scene)
	{
		PlayerPrefs.DeleteAll();
		Scenes.Register();
		Host.Start(scene);
	}

	public static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Host.Step(0);
	}

	public static T Get<T>(string path) where T : Component
	{
		return GameObject.Find(path).GetComponent<T>();
	}

	public static string Text(string path)
	{
		return Get<TextMesh>(path + "/Text").text;
	}

	public static SpriteRenderer[] Buttons()
	{
		return GameObject.FindGameObjectsWithTag("AvailableBox").Select(b => b.GetComponent<SpriteRenderer>()).ToArray();
	}

	public static void Click(string item)
	{
		Buttons().First(b => b.sprite.name.EndsWith("-" + item)).gameObject.SendMessage("OnMouseDown");
	}
}
