/*
 * TracktorBeam upgrade: BuyItem buys the next TracktorBeamLevel when cash covers getPrice and the
 * level is below 4; getPrice maps the given level plus one to its Items cost, returning 0 beyond
 * level 4.
 */
using UnityEngine;

public class TracktorBeamItem : Iitem {
	
	private int currentLevel;
	public TracktorBeamItem(int level)
	{
		this.currentLevel = level;
	}
	
	public void BuyItem()
	{
		if(GameManager.Instance.Cash >= this.getPrice() && GameManager.Instance.TracktorBeamLevel < 4)
		{
			GameManager.Instance.BuyItem(this.getPrice());
			GameManager.Instance.TracktorBeamLevel++;
		}
	}
	
	public int getPrice()
	{
		int res = 0;
		
		switch(this.currentLevel+1)
		{
		case 1 : res = Items.TRACKTORBEAM_LEVEL_1;
			break;
		case 2 : res = Items.TRACKTORBEAM_LEVEL_2;
			break;
		case 3 : res = Items.TRACKTORBEAM_LEVEL_3;
			break;
		case 4 : res = Items.TRACKTORBEAM_LEVEL_4;
			break;
		}
		return res;
	}
}
