using UnityEngine;
using System;

/// <summary>
/// What GameManager raises on eventToFire. ItemName names the item of a BUY, as BuyItem does.
/// </summary>
public class GameEvent : EventArgs {

	private GameManager.GameEvents currentEvent;
	private string itemName;

	public GameEvent(GameManager.GameEvents currentEvent, string itemName)
	{
		this.currentEvent = currentEvent;
		this.itemName = itemName;
	}

	public GameManager.GameEvents CurrentEvent
	{
		get{return currentEvent;}
	}

	public string ItemName
	{
		get{return itemName;}
	}
}
