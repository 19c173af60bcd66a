/*
 * Rocket upgrade: BuyItem buys the next RocketLevel while cash suffices and the level is below 4,
 * getPrice returns that next level's cost, and getForce, getMaxVelocity and getEmmisionRate
 * translate the constructor's level into flight values.
 */
using UnityEngine;

public class RocketItem : Iitem {

	private int currentLevel;

	public RocketItem(int level)
	{
		this.currentLevel = level;
	}

	public void BuyItem()
	{
		if(GameManager.Instance.Cash >= this.getPrice() && GameManager.Instance.RocketLevel < 4)
		{
			GameManager.Instance.BuyItem(this.getPrice());
			GameManager.Instance.RocketLevel++;
		}
	}

	public int getPrice()
	{
		int res = 0;

		// Offset by one so the cost is for the next level: level 0 returns ROCKET_LEVEL_1, 200,
		// and level 4 matches nothing and returns 0.
		switch(this.currentLevel+1)
		{
		case 1 : res = Items.ROCKET_LEVEL_1;
			break;
		case 2 : res = Items.ROCKET_LEVEL_2;
			break;
		case 3 : res = Items.ROCKET_LEVEL_3;
			break;
		case 4 : res = Items.ROCKET_LEVEL_4;
			break;
		}
		return res;
	}

	public float getForce()
	{
		// Force rises by 0.1 per level, from the default 0.1 at level 0 to 0.5 at level 4.
		switch(this.currentLevel)
		{
		case 1 : return 0.2f;
			break;
		case 2 : return 0.3f;
			break;
		case 3 : return 0.4f;
			break;
		case 4 : return 0.5f;
			break;
		default :  return 0.1f;
    		break;
		}
	}

	public float getMaxVelocity()
	{
		switch(this.currentLevel)
		{
		case 1 : return 35;
			break;
		case 2 : return 45;
			break;
		case 3 : return 50;
			break;
		case 4 : return 55;
			break;
		default :  return 30;
    		break;
		}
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
}
