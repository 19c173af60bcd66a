/*
 * Shows GameManager cash as "N $"; Updater re-runs UpdateCash after purchases.
 */
using UnityEngine;

public class CashPicker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.UpdateCash();
	}
	
	public void UpdateCash () {
		this.guiText.text = GameManager.Instance.Cash + " $";
	}
}
