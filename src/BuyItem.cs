/*
 * Turns a touch on this object's collider into a purchase: the item string picks which upgrade
 * class to build from its current GameManager level, and that object's BuyItem does the spending.
 * A 0.7-second gap between accepted touches stops one press buying several levels.
 */
using UnityEngine;

public class BuyItem : MonoBehaviour {

	public string item;
	
	void Start () {
		lastTouch = 0;
	}

	private float lastTouch;
	void Update () {
		
		if(Input.touchCount >= 1 && lastTouch + 0.7f < Time.timeSinceLevelLoad)
		{	
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit;
			// Only the first touch is tested, up to 1000 units; the timer resets on any hit, even
			// when the item string matches no upgrade.
			if(this.collider.Raycast(ray,out hit, 1000.0f))
			{
				Iitem item=null;
				if (this.item.CompareTo("rocket") == 0)
				{
					item = new RocketItem(GameManager.Instance.RocketLevel);
				}
				else if (this.item.CompareTo("afterburner") == 0)
				{
					item = new AfterburnerItem(GameManager.Instance.AfterburnersLevel);
				}
				else if (this.item.CompareTo("fuel") == 0)
				{
					item = new FuelItem(GameManager.Instance.FuelLevel);
				}
				else if (this.item.CompareTo("tracktorBeam") == 0)
				{
					item = new TracktorBeamItem(GameManager.Instance.TracktorBeamLevel);
				}
				else if (this.item.CompareTo("manEngines") == 0)
				{
					item = new ManEnginesItem(GameManager.Instance.ManEnginesLevel);
				}

				if(item != null){
					item.BuyItem();
				}

				this.lastTouch = Time.timeSinceLevelLoad;
			}
			
		}
	}


}
