/*
 * On start, resets time scale to 1. When sound is on and MusicManager's MenuMusic flag is false,
 * it plays the menu clip that matches the music type chosen in GameManager.
 */
using UnityEngine;

public class ShopMusic : MonoBehaviour {

	public AudioClip technoMenu, metalMenu, otherMenu, soulMenu, electroMenu, epicMenu;

	// Use this for initialization
	void Start () {
		if(Time.timeScale != 1) Time.timeScale = 1;
		// Nothing here sets MenuMusic; a music type not matched below leaves the source silent.
		if(MusicManager.Instance.MenuMusic == false && GameManager.Instance.IsSound)
		{
			if(GameManager.Instance.Music == GameManager.MusicType.TECHNO)
			{
				audio.clip = technoMenu;
				audio.Play();
			}
			else if(GameManager.Instance.Music == GameManager.MusicType.METAL)
			{
				audio.clip = metalMenu;
				audio.Play();
			}
			else if(GameManager.Instance.Music == GameManager.MusicType.OTHER)
			{
				audio.clip = otherMenu;
				audio.Play();
			}
			else if(GameManager.Instance.Music == GameManager.MusicType.SOUL)
			{
				audio.clip = soulMenu;
				audio.Play();
			}
			else if(GameManager.Instance.Music == GameManager.MusicType.ELECTRO)
			{
				audio.clip = electroMenu;
				audio.Play();
			}
			else if(GameManager.Instance.Music == GameManager.MusicType.EPIC)
			{
				audio.clip = epicMenu;
				audio.Play();
			}

		}
	}
}
