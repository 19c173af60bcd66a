/*
 * Toggles the game's sound flag when a touch on this GUI texture ends, swapping the on/off texture
 * and saving the choice under the "sound" preference; Start only shows the current state.
 */
using UnityEngine;

public class MenuSoundButton : MonoBehaviour {

	public Texture on, off;

	// Use this for initialization
	void Start () {
		if(GameManager.Instance.IsSound) guiTexture.texture = on;
		else guiTexture.texture = off;
	}
	
	// Update is called once per frame
	void Update () {
		// Touches in the first second after the level loads are ignored.
		if(Time.timeSinceLevelLoad > 1)
		{
			if(Input.touchCount > 0)
			{
					if(guiTexture.HitTest(Input.GetTouch(0).position))
					{
						if(Input.GetTouch(0).phase == TouchPhase.Ended)
						{
							if(GameManager.Instance.IsSound)
							{
								GameManager.Instance.IsSound = false;
								guiTexture.texture = off;
								PlayerPrefs.SetString("sound", "off");
								PlayerPrefs.Save();
							}
							else
							{
								GameManager.Instance.IsSound = true;
								guiTexture.texture = on;
								PlayerPrefs.SetString("sound", "on");
								PlayerPrefs.Save();
							}
						}
					}
			}
		}
	}
}
