/*
 * Sets this object's material to the entry of level that matches the current upgrade level.
 */
using UnityEngine;

public class MaterialUpdate : MonoBehaviour {

	public Material[] level;
	public string item;

	// Use this for initialization
	void Start () {
		this.UpdateMaterial();
	}

	void Update () {
		
	}

	public void UpdateMaterial()
	{
		// Only rocket and afterburner are handled; the array is indexed by level 0 to 4, so it
		// needs five materials.
		switch(this.item){
			case "rocket" : this.gameObject.renderer.material = this.level[GameManager.Instance.RocketLevel];
							break;
			case "afterburner" : this.gameObject.renderer.material = this.level[GameManager.Instance.AfterburnersLevel];
							break;
		}
	}
}
