using UnityEngine;

public class ShowLoading : MonoBehaviour {

	public GameObject loading;

	// Update is called once per frame
	void Update () {
		// Any touch over this text, in any phase, shows the loading object; nothing here hides it
		// again.
		for(int i = 0; i < Input.touchCount; i++)
		{	
			if(guiText.HitTest(Input.GetTouch(i).position))
			{
				loading.SetActive(true);
			}
		}
	}
}
