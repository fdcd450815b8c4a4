// Starts the game's scenes as the Unity player would: loads "Logo", steps frames, delivers clicks
// as OnMouseDown, and prints what the screen holds at each step.
using System;
using System.Linq;
using UnityEngine;

Scenes.Register();
Host.Start("Logo");
Console.WriteLine("Scene: " + Application.loadedLevelName);
int frames = 0;
// Application.LoadLevel only sets a pending scene that the next Host.Step loads, so the frame in
// which the splash asks for Menu still ends in Logo, and the count includes one more frame that
// does the load.
for (; Application.loadedLevelName == "Logo"; frames++)
{
	Host.Step(1f);
}
Console.WriteLine("Scene: " + Application.loadedLevelName + ", after " + frames + " frames of 1 s");
Show();

Console.WriteLine("Click Knight");
Click("Knight");
Console.WriteLine("Click Archer (locked)");
// On a new save Archer's level is 0, so ToggleAvailable does not add it, and the setup stays as
// the Knight click left it.
Click("Archer");

GameObject dialog = (GameObject)GameObject.Instantiate(Utilities.GetPreFab("Confirm"), new Vector3(0, 0, 0), Quaternion.identity);
dialog.GetComponent<ConfirmDialog>().SetSource("ResetAll");
Console.WriteLine("Confirm: " + dialog.transform.FindChild("Text").GetComponent<TextMesh>().text + " Yes");
// Yes runs the dialog's source and destroys the dialog, so the cast of dialog to bool on the next
// line prints False.
dialog.transform.FindChild("Yes").gameObject.SendMessage("OnMouseDown");
Console.WriteLine("Units setup: \"" + PlayerStats.GetUnitsSetup() + "\", dialog open: " + (bool)dialog);

Application.LoadLevel("Game");
Host.Step(0.1f);
// Index 0 is Background's own Transform, because a GameObject lists its own components before its
// children's. Index 1 is therefore the first child: the map that the Game scene placed.
Console.WriteLine("Scene: " + Application.loadedLevelName + ", stage " + PlayerStats.GetStage() + ", map " + GameObject.Find("Background").GetComponentsInChildren<Transform>()[1].gameObject.name);
GameObject.Find("GameState").GetComponent<GameState>().GameOver(0);
Console.WriteLine("GameOver(0): \"" + GameObject.Find("UI/MsgBox/Text").GetComponent<TextMesh>().text.Replace("\n", " ") + "\", gold " + PlayerStats.GetGold() + ", stage " + PlayerStats.GetStage() + ", time scale " + Time.timeScale);

// The gold counter and the buttons: picture, and selected (white) or not
static void Show()
{
	Console.WriteLine("Gold: " + GameObject.Find("Cheese/Text").GetComponent<TextMesh>().text + ", units setup \"" + PlayerStats.GetUnitsSetup() + "\"");
	foreach (IGrouping<string, SpriteRenderer> grid in GameObject.FindGameObjectsWithTag("AvailableBox").Select(b => b.GetComponent<SpriteRenderer>()).GroupBy(b => b.transform.parent.gameObject.name))
	{
		Console.WriteLine("  " + grid.Key + ": " + string.Join(", ", grid.Select(b => b.sprite.name + (b.color.Equals(Color.white) ? " (selected)" : ""))));
	}
}

static void Click(string item)
{
	GameObject.FindGameObjectsWithTag("AvailableBox").First(b => b.GetComponent<SpriteRenderer>().sprite.name.EndsWith("-" + item)).SendMessage("OnMouseDown");
	Show();
}
