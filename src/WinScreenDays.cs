using UnityEngine;

public class WinScreenDays : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Read once at Start; later changes to Day are not shown.
		guiText.text = GameManager.Instance.Day.ToString();
	
	}
}
