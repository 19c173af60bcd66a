/*
 * On scene start, restores normal time, resets the game manager, and turns sound on when the
 * stored preference reads "on" or is unset.
 */
using UnityEngine;

public class ResetGameManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		GameManager.Instance.ResetGameManager ();

        GameManager.Instance.eventToFire += DummyListener;

		if(PlayerPrefs.GetString("sound", "on").CompareTo("on") == 0)
			GameManager.Instance.IsSound = true;
	}


	private void DummyListener(System.Object sender, GameEvent e){}
}
