/*
 * Holds one afterburner upgrade level read at construction: BuyItem spends GameManager cash to
 * raise AfterburnersLevel, getPrice gives the next level's cost, and getForce and getEmmisionRate
 * map the stored level to tuning values. The level is not re-read, so a fresh instance is needed
 * after a purchase.
 */
using UnityEngine;

public class AfterburnerItem : Iitem {

	private int currentLevel;


	public AfterburnerItem(int level)
	{
		this.currentLevel = level;
	}
	
	public void BuyItem()
	{
		if(GameManager.Instance.Cash >= this.getPrice() && GameManager.Instance.AfterburnersLevel < 4)
		{
			GameManager.Instance.BuyItem(this.getPrice());
			GameManager.Instance.AfterburnersLevel++;
		}

	}

	public int getForce()
	{
		int res = 0;
		// Level 0 or any value outside 1 to 4 gives no force.
		switch(this.currentLevel)
		{
		case 1 : res = 85;
			break;
		case 2 : res = 105;
			break;
		case 3 : res = 130;
			break;
		case 4 : res = 150;
			break;
		default : res = 0;
			break;
		}
		return res;
	}

	public int getEmmisionRate()
	{
		switch(this.currentLevel)
		{
		case 1 : return 90;
			break;
		case 2 : return 120;
			break;
		case 3 : return 150;
			break;
		case 4 : return 200;
			break;
		default :  return 70 ;
			break;
		}
	}
	
	public int getPrice()
	{
		int res = 0;
		
		// The price is for the level after the current one: level 0 costs AFTERBURNERS_LEVEL_1,
		// 150, and at level 4 no case matches and 0 is returned.
		switch(this.currentLevel+1)
		{
		case 1 : res = Items.AFTERBURNERS_LEVEL_1;
			break;
		case 2 : res = Items.AFTERBURNERS_LEVEL_2;
			break;
		case 3 : res = Items.AFTERBURNERS_LEVEL_3;
			break;
		case 4 : res = Items.AFTERBURNERS_LEVEL_4;
			break;
		}
		return res;
	}
}
