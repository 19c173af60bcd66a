/*
 * Marks the star meshes under this object as full up to the current level of the named upgrade, at
 * Start and when Updater calls UpdateStar after a purchase.
 */
using UnityEngine;

public class UpdateStars : MonoBehaviour {

	public Material StarFull;
	public Material StarEmpty;
	public string item;

	void Start () {
		this.UpdateStar();
	}
	
	void Update () {
		
	}

	public void UpdateStar()
	{
		switch(this.item){
		case "rocket" : 
						this.ActiveteStars(GameManager.Instance.RocketLevel);
			break;
		case "afterburner" : 
						this.ActiveteStars(GameManager.Instance.AfterburnersLevel);
			break;
		case "fuel" : 
						this.ActiveteStars(GameManager.Instance.FuelLevel);
			break;
		case "tracktorBeam" : 
						this.ActiveteStars(GameManager.Instance.TracktorBeamLevel);
			break;
		case "manEngines" : 
						this.ActiveteStars(GameManager.Instance.ManEnginesLevel);
			break;
		}
	}

	private void ActiveteStars(int number)
	{
		// Only the first number renderers get StarFull; the rest keep their material, and the
		// array, which includes any renderer on this object itself, must have at least number
		// entries.
		MeshRenderer[] res = this.GetComponentsInChildren<MeshRenderer>();
		for(int i=0; i< number; i++)
		{
			res[i].renderer.material = StarFull;
		}
	}
}
