/*
 * Fuel upgrade: getPrice returns the cost of the level after the one given to the constructor, and
 * BuyItem spends it and raises GameManager.FuelLevel while that level is below 4.
 */
using UnityEngine;

public class FuelItem : Iitem {
	private int currentLevel;
	public FuelItem(int level)
	{
		this.currentLevel = level;
	}

	public void BuyItem()
	{
		if(GameManager.Instance.Cash >= this.getPrice()  && GameManager.Instance.FuelLevel < 4)
		{
			GameManager.Instance.BuyItem(this.getPrice());
			GameManager.Instance.FuelLevel++;
		}
	}
	
	public int getPrice()
	{
		int res = 0;
		
		switch(this.currentLevel+1)
		{
		case 1 : res = Items.FUEL_LEVEL_1;
			break;
		case 2 : res = Items.FUEL_LEVEL_2;
			break;
		case 3 : res = Items.FUEL_LEVEL_3;
			break;
		case 4 : res = Items.FUEL_LEVEL_4;
			break;
		}
		return res;
	}
}
