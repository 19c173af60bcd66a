using UnityEngine;
using System;

/// <summary>
/// The game's state and events. Lazily created plain-object singleton like MusicManager; the
/// static instance persists across scene loads. Nothing here is saved.
/// </summary>
public class GameManager {

	public enum GameEvents { LAUNCH, BUY, COLLECT_FUEL, FREE_FALL, PAUSE, RESUME }
	public enum Heroes { Kabu, Lili }
	public enum MusicType { TECHNO, METAL, OTHER, SOUL, ELECTRO, EPIC }

	public static GameManager instance;

	public event EventHandler<GameEvent> eventToFire;

	private int maxAltitude;
	private int rocketLevel, afterburnersLevel, fuelLevel, tracktorBeamLevel, manEnginesLevel;

	public static GameManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameManager();
				instance.ResetGameManager();
			}
			return instance;
		}
	}

	public int Cash { get; set; }
	public int Day { get; set; }
	/// <summary>
	/// Cash picked up in this flight.
	/// </summary>
	public int TempCash { get; set; }
	public bool IsSound { get; set; }
	public Heroes Hero { get; set; }
	public MusicType Music { get; set; }

	/// <summary>
	/// Written on every tick of the flight; keeps the highest value.
	/// </summary>
	public int MaxAltitude
	{
		get{return maxAltitude;}
		set{if(value > maxAltitude) maxAltitude = value;}
	}

	// Each level setter raises BUY after the purchase has changed cash and level, so the shop
	// refreshes that item.
	public int RocketLevel
	{
		get{return rocketLevel;}
		set{rocketLevel = value; this.Fire(GameEvents.BUY, "rocket");}
	}

	public int AfterburnersLevel
	{
		get{return afterburnersLevel;}
		set{afterburnersLevel = value; this.Fire(GameEvents.BUY, "afterburner");}
	}

	public int FuelLevel
	{
		get{return fuelLevel;}
		set{fuelLevel = value; this.Fire(GameEvents.BUY, "fuel");}
	}

	public int TracktorBeamLevel
	{
		get{return tracktorBeamLevel;}
		set{tracktorBeamLevel = value; this.Fire(GameEvents.BUY, "tracktorBeam");}
	}

	public int ManEnginesLevel
	{
		get{return manEnginesLevel;}
		set{manEnginesLevel = value; this.Fire(GameEvents.BUY, "manEngines");}
	}

	/// <summary>
	/// The tank of the current fuel level.
	/// </summary>
	public int Fuel
	{
		get
		{
			switch(this.fuelLevel)
			{
			case 1 : return Items.FUEL_CAP_LEVEL_1;
			case 2 : return Items.FUEL_CAP_LEVEL_2;
			case 3 : return Items.FUEL_CAP_LEVEL_3;
			case 4 : return Items.FUEL_CAP_LEVEL_4;
			default : return Items.FUEL_CAP_LEVEL_0;
			}
		}
	}

	public void BuyItem(int price)
	{
		this.Cash -= price;
	}

	/// <summary>
	/// A new game. Levels are set on the fields, so no BUY is raised.
	/// </summary>
	public void ResetGameManager()
	{
		this.Cash = 0;
		this.Day = 1;
		this.rocketLevel = this.afterburnersLevel = this.fuelLevel = this.tracktorBeamLevel = this.manEnginesLevel = 0;
		this.TempCash = 0;
		this.maxAltitude = 0;
		this.IsSound = false;
		this.ResetEventsListeners();
	}

	public void ResetEventsListeners()
	{
		this.eventToFire = null;
	}

	public void LaunchRocket()
	{
		this.TempCash = 0;
		this.maxAltitude = 0;
		this.Fire(GameEvents.LAUNCH, null);
	}

	public void CollectCash(int cash)
	{
		this.TempCash += cash;
	}

	public void CollectFuel()
	{
		this.Fire(GameEvents.COLLECT_FUEL, null);
	}

	public void FreeFall()
	{
		this.Fire(GameEvents.FREE_FALL, null);
	}

	/// <summary>
	/// Banks the day as the summary shows it, then moves to the next day.
	/// </summary>
	public void LoseGame()
	{
		this.Cash += this.MaxAltitude/10 + this.TempCash;
		this.Day++;
		Application.LoadLevel("Summary");
	}

	public void Win()
	{
		Application.LoadLevel("WinScreen");
	}

	public void PauseApp()
	{
		Time.timeScale = 0;
		this.Fire(GameEvents.PAUSE, null);
	}

	public void ResumeApp()
	{
		Time.timeScale = 1;
		this.Fire(GameEvents.RESUME, null);
	}

	private void Fire(GameEvents currentEvent, string itemName)
	{
		if(this.eventToFire != null)
			this.eventToFire(this, new GameEvent(currentEvent, itemName));
	}
}
