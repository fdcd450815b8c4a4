/*
 * In Awake, sets this scene's clip on the BGMusic object; in Start, plays or stops it according to
 * the saved music flag.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
	public AudioClip newMusic;
	Music bgMusic;
	void Awake ()
	{
		bgMusic = GameObject.Find("BGMusic").GetComponent<Music>();
		if(bgMusic.audio.clip != newMusic)
		{
			bgMusic.audio.clip = newMusic;
		}
	}
	void Start ()
	{
		if(PlayerStats.GetMusic() == 0)
		{
			bgMusic.StopMusic();
		}
		else
		{
			bgMusic.PlayMusic();
		}
	}
}
