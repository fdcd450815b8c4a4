// The Unity player's part: the objects of the scenes that the game's scripts look up, built in code
// since engine scenes are not written. Blank clips stand for the missing music.
using UnityEngine;

public static class Scenes
{
	static readonly AudioClip menuClip = new AudioClip { name = "MenuMusic" };
	static readonly AudioClip gameClip = new AudioClip { name = "GameMusic" };

	public static void Register()
	{
		Host.Scenes["Logo"] = () => new GameObject("Logo").AddComponent<Logo>();
		Host.Scenes["Menu"] = () =>
		{
			Common(menuClip);
			Grid("Units", 0, 0);
			Grid("Skills", 1, -3);
		};
		Host.Scenes["Game"] = () =>
		{
			Common(gameClip);
			new GameObject("Background");
			WithText(Child(new GameObject("UI"), "MsgBox")).AddComponent<Award>();
			GameObject game = new GameObject("Game");
			Child(game, "DeployArrow");
			Child(game, "Laser");
		};
	}

	// What both Menu and Game hold
	static void Common(AudioClip clip)
	{
		new GameObject("BGMusic").AddComponent<AudioSource>().gameObject.AddComponent<Music>();
		new GameObject("MusicManager").AddComponent<MusicManager>().newMusic = clip;
		GameObject cheese = WithText(new GameObject("Cheese"));
		cheese.AddComponent<SpriteRenderer>();
		cheese.AddComponent<ItemSortingLayer>().layerName = "UI";
		cheese.AddComponent<Cheese>();
		new GameObject("GameState").AddComponent<GameState>();
	}

	static void Grid(string name, int buttonType, float y)
	{
		CreateButtonsAll grid = new GameObject(name).AddComponent<CreateButtonsAll>();
		grid.transform.position = new Vector3(-1, y, 0);
		grid.buttonType = buttonType;
		grid.buttonPreFab = (GameObject)Resources.Load("PreFabs/UI/Menu/AvailableBox");
		grid.buttonOffset = new Vector3(1, 1, 0);
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	// The child Text that the MsgBox and the Cheese counter write to
	static GameObject WithText(GameObject parent)
	{
		Child(parent, "Text").AddComponent<TextMesh>().gameObject.AddComponent<MeshRenderer>();
		return parent;
	}
}
