/*
 * Refreshes the shop displays after purchases. Start sets time to normal speed and subscribes
 * OnEvent to GameManager events; on a BUY event it picks the model, star row and price label
 * belonging to the bought item, asks each to refresh from GameManager, then updates the cash label
 * and plays a sound if sound is on.
 */
using UnityEngine;

public class Updater : MonoBehaviour {

	public GameObject rocket;
	public GameObject afterburner;
	public GameObject fuel;
	public GameObject tracktorBeam;
	public GameObject manEngines;

	public GameObject rocketStars;
	public GameObject AfterburnerStars;
	public GameObject FuelStars;
	public GameObject TracktorBeamStars;
	public GameObject ManEnginesStars;

	public GameObject rocketPrice;
	public GameObject afterburnerPrice;
	public GameObject fuelPrice;
	public GameObject tracktorBeamPrice;
	public GameObject manEnginesPrice;

	public GameObject cash;

	// Use this for initialization
	void Start () {
		// Any other timeScale is restored to 1 so the shop runs at normal speed.
		if(Time.timeScale != 1) Time.timeScale = 1;
		
		// Called before subscribing, so the reset cannot remove OnEvent.
		GameManager.Instance.ResetEventsListeners();
		GameManager.Instance.eventToFire += OnEvent;
	}

	private void OnEvent(object sender, GameEvent events)
	{
		if(events.CurrentEvent == GameManager.GameEvents.BUY)
		{
			MaterialUpdate materialUpdate = null;
			UpdateStars starsUpdate = null;
			ItemPrice itemPrice = null;
			CashPicker cashPicker = null;
			// ItemName must match these exact strings; for any other name all three references
			// stay null and only the cash label and sound update.
			switch(events.ItemName)
			{
			case "rocket" : 
				materialUpdate = this.rocket.GetComponent<MaterialUpdate>();
				starsUpdate = this.rocketStars.GetComponent<UpdateStars>();
				itemPrice = this.rocketPrice.GetComponent<ItemPrice>();
				Debug.Log("Zmieniam Rakiete");
				break;
			case "afterburner" : 
				materialUpdate = this.afterburner.GetComponent<MaterialUpdate>();
				starsUpdate = this.AfterburnerStars.GetComponent<UpdateStars>();
				itemPrice = this.afterburnerPrice.GetComponent<ItemPrice>();
				Debug.Log("Zmieniam Dopalacz");
				break;
			case "fuel" : 
				materialUpdate = this.fuel.GetComponent<MaterialUpdate>();
				starsUpdate = this.FuelStars.GetComponent<UpdateStars>();
				itemPrice = this.fuelPrice.GetComponent<ItemPrice>();
				Debug.Log("Zmieniam FUEL");
				break;
			case "tracktorBeam" : 
				materialUpdate = this.tracktorBeam.GetComponent<MaterialUpdate>();
				starsUpdate = this.TracktorBeamStars.GetComponent<UpdateStars>();
				itemPrice = this.tracktorBeamPrice.GetComponent<ItemPrice>();
				break;
			case "manEngines" : 
				materialUpdate = this.manEngines.GetComponent<MaterialUpdate>();
				starsUpdate = this.ManEnginesStars.GetComponent<UpdateStars>();
				itemPrice = this.manEnginesPrice.GetComponent<ItemPrice>();
				break;
			}
			
			// GetComponent returns null when the object lacks that component, and these checks
			// then skip it.
			if(materialUpdate != null ){
				materialUpdate.UpdateMaterial();
			}
			if(starsUpdate != null ){
				starsUpdate.UpdateStar();
			}
			if(itemPrice != null ){
				itemPrice.UpdatePrice();
			}
			// Cash is refreshed on every BUY event, whichever item was named.
			cashPicker = this.cash.GetComponent<CashPicker>();
			cashPicker.UpdateCash();

			if(GameManager.Instance.IsSound) this.audio.Play();
		}
	}
}
