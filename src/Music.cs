using UnityEngine;

public class Music : MonoBehaviour 
{
	// Static singleton instance
	private static Music instance = null;
	
	// Singleton accessor
	public static Music Instance { get {return instance;} }
	
	/// <summary>
	/// Awake runs before any Start, so the first Music object claims the slot before others compare
	/// against it.
	/// </summary>
	void Awake ()
	{
		// if another instance already exists, destroy this one
		if(instance != null && instance != this)
		{
			Destroy(gameObject);
		}
		else
		{
			instance = this;
			// Keeps the single music player alive when scenes load; the duplicate destroyed above
			// is the copy placed in the next scene.
			DontDestroyOnLoad(gameObject);
		}
	}
	
	// Play or stop the music based on the saved setting
	void Start ()
	{
		if(PlayerStats.GetMusic() == 0)
		{
			StopMusic();
		}
		else
		{
			PlayMusic ();
		}
	}

	// Toggle music
	public void ToggleMusic ()
	{
		// Any stored value other than 1, including the default 0 on a fresh install, toggles music
		// on.
		if(PlayerStats.GetMusic() == 1)
		{
			PlayerStats.SetMusic(0);
			StopMusic ();
		}
		else
		{
			PlayerStats.SetMusic(1);
			PlayMusic ();
		}
	}
	
	// Play Music if music is set permanently to play
	public void PlayMusic ()
	{
		// The isPlaying check stops the track restarting from the beginning when a new scene calls
		// PlayMusic.
		if(PlayerStats.GetMusic() == 1 && audio.isPlaying == false)
		{
			audio.Play();
		}
	}

	// Stop the music
	public void StopMusic ()
	{
		audio.Stop();
	}

	// Pause the music
	public void PauseMusic ()
	{
		audio.Pause ();
	}
}
