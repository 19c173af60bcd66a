using UnityEngine;

public class ResumeGame : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0)
		{
			// Resumes on every frame a touch is over the text, whatever the touch phase.
			if(guiText.HitTest(Input.GetTouch(0).position) && guiText.gameObject.activeInHierarchy)
			{
				GameManager.Instance.ResumeApp();
			}
		}
	}

	// The engine says the app went to the background.
	void OnApplicationPause(bool pause)
	{
		if(pause)
			GameManager.Instance.PauseApp();
	}
}
