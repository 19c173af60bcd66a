/*
 * Shows the price of the next level of the upgrade named by the item string, building the matching
 * upgrade object from its current GameManager level. Start fills the text once, and Updater calls
 * UpdatePrice again after a purchase of this item.
 */
using UnityEngine;

public class ItemPrice : MonoBehaviour {
	
	public string item;
	
	void Start () {
		this.UpdatePrice();
	}

	public void UpdatePrice()
	{
		// Each branch shows " - $" once the level reaches 4, because getPrice has no case for a
		// fifth level and would return 0; an unknown item string leaves the text as it was.
		if ( this.item.CompareTo("rocket") == 0)
		{
			if(GameManager.Instance.RocketLevel < 4){
				RocketItem rocketItem = new RocketItem(GameManager.Instance.RocketLevel);
				this.guiText.text = rocketItem.getPrice() + "$";
			}else{
				this.guiText.text = " - $";
			}
		}else if ( this.item.CompareTo("afterburner") == 0)
		{
			if(GameManager.Instance.AfterburnersLevel < 4){
				AfterburnerItem afterburnerItem = new AfterburnerItem(GameManager.Instance.AfterburnersLevel);
				this.guiText.text = afterburnerItem.getPrice() + "$";
			}else{
				this.guiText.text = " - $";
			}
		}else if ( this.item.CompareTo("fuel") == 0)
		{
			if(GameManager.Instance.FuelLevel < 4){
				FuelItem fuelItem = new FuelItem(GameManager.Instance.FuelLevel);
				this.guiText.text = fuelItem.getPrice() + "$";
			}else{
				this.guiText.text = " - $";
			}
		}else if ( this.item.CompareTo("tracktorBeam") == 0)
		{
			if(GameManager.Instance.TracktorBeamLevel < 4){
				TracktorBeamItem tracktorBeamItem = new TracktorBeamItem(GameManager.Instance.TracktorBeamLevel);
				this.guiText.text = tracktorBeamItem.getPrice() + "$";
			}else{
				this.guiText.text = " - $";
			}
		}else if ( this.item.CompareTo("manEngines") == 0)
		{
			if(GameManager.Instance.ManEnginesLevel < 4){
				ManEnginesItem manEnginesItem = new ManEnginesItem(GameManager.Instance.ManEnginesLevel);
				this.guiText.text = manEnginesItem.getPrice() + "$";
			}else{
				this.guiText.text = " - $";
			}
		}
	}
}
