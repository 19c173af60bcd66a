/*
 * Logs and displays the GameManager day number once, when the object starts.
 */
using UnityEngine;

public class DayNumberPicker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("DAY FORM GAMEMANAGER:"+GameManager.Instance.Day);
		this.guiText.text = GameManager.Instance.Day.ToString();
	}

}
