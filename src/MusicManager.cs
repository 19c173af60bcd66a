/*
 * Lazily created singleton, not a MonoBehaviour, that holds one flag, MenuMusic; ShopMusic reads
 * it before starting menu music.
 */
using UnityEngine;

public class MusicManager {

	public static MusicManager instance;
	
	private bool menuMusic;
	
	public static MusicManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new MusicManager();
			}
			return instance;
		}
	}
	
	public bool MenuMusic
	{
		get{return menuMusic;}
		set{menuMusic = value;}
	}
}
