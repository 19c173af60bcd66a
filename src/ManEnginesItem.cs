/*
 * Upgrade for GameManager.ManEnginesLevel: BuyItem buys the next level when cash suffices and the
 * level is below 4, getPrice gives that next level's cost, and getRotationFactor maps the
 * constructor's level to a factor.
 */
using UnityEngine;

public class ManEnginesItem : Iitem {

	private int currentLevel;
	public ManEnginesItem(int level)
	{
		this.currentLevel = level;
	}
	
	public void BuyItem()
	{
		if(GameManager.Instance.Cash >= this.getPrice()  && GameManager.Instance.ManEnginesLevel < 4)
		{
			GameManager.Instance.BuyItem(this.getPrice());
			GameManager.Instance.ManEnginesLevel++;
		}
	}
	
	public int getRotationFactor()
	{
		// Level 0, or any value outside 1 to 4, falls to the default 55; each level adds 10, up to
		// 95 at level 4.
		switch(this.currentLevel)
		{
		case 1 : return 65;
			break;
		case 2 : return 75;
			break;
		case 3 : return 85;
			break;
		case 4 : return 95;
			break;
		default :  return 55 ;
			break;
		}
	}
	
	public int getPrice()
	{
		int res = 0;
		
		switch(this.currentLevel+1)
		{
		case 1 : res = Items.MAN_ENGINES_LEVEL_1;
			break;
		case 2 : res = Items.MAN_ENGINES_LEVEL_2;
			break;
		case 3 : res = Items.MAN_ENGINES_LEVEL_3;
			break;
		case 4 : res = Items.MAN_ENGINES_LEVEL_4;
			break;
		}
		return res;
	}

}
