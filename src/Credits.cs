/*
 * Builds the credits thank-you text, resetting and storing it in txtMsg before returning it.
 */
using UnityEngine;

public static class Credits
{
	public static string txtMsg;
	public static string Message ()
	{
		txtMsg = "Brightfield Studio would like to thank:";
		txtMsg += "\nGod";
		txtMsg += "\nMy family. Whose sacrifice and support made my dream, and this game, possible.";
		return txtMsg;
	}
	
	
	
}
