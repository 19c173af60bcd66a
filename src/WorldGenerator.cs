/*
 * Spawns pickups and scenery around target on timers set in Start: Generate, every 1.5 seconds,
 * records the altitude, scatters five coins of random tier while target moves fast, adds one cloud
 * or star and triggers the win once; GenerateFuel, every 3.5 seconds, drops two fuel pickups under
 * the same speed rule. getValues chooses where each spawn lands relative to target.
 */
using UnityEngine;

public class WorldGenerator : MonoBehaviour {
	public GameObject bronze;
	public GameObject silver;
	public GameObject gold;
	public GameObject cloud;
	public GameObject star;
	public GameObject fuelPrefab;
	public Transform target;
	private int win;

	void Generate(){

		// Altitude is target height minus 9, truncated toward zero; y 109.7 gives 100.
		GameManager.Instance.MaxAltitude = (int)target.position.y - 9; 

		// Coins appear only when either velocity component exceeds 10 in magnitude, so a slow or
		// resting target gets none.
		if(Mathf.Abs(target.rigidbody.velocity.y) > 10 || Mathf.Abs(target.rigidbody.velocity.x) > 10)
		{
			for (int i = 0; i < 5; i++) {
				// Random.Range with int bounds excludes the upper one, so getValues receives 0 to
				// 3.
				float[] values = getValues(Random.Range(0,4));
				// Float bounds: below 1 bronze, between 1 and 2 silver, else gold.
				float tempRand = Random.Range(0f,3f);	//BRONZE, SILVER, GOLD
		
				if(tempRand < 1)
				{
					Instantiate(bronze, new Vector3(values[0], values[1], 10), transform.rotation);
				}
				else if(tempRand > 1 && tempRand < 2)
				{
					Instantiate(silver, new Vector3(values[0], values[1], 10), transform.rotation);
				}
				else
				{
					Instantiate(gold, new Vector3(values[0], values[1], 10), transform.rotation);
				}
			}
		}
		// Scenery starts above height 100; clouds appear below 2800 and stars from 2800, placed at
		// z 11 rather than the pickups' 10.
		if(this.target.position.y > 100){
			
			float[] values = getValues(Random.Range(0,4));
						
			if(target.position.y < 2800){
				Instantiate(cloud, new Vector3(values[0], values[1], 11), transform.rotation);
			}else{
				Instantiate(star, new Vector3(values[0], values[1], 11), transform.rotation);
			}
		}

		// win keeps Win from firing again on later calls while target stays above 4200.
		if(target.position.y >= 4200 && win == 0)
		{
			GameManager.Instance.Win();
			win++;
		}
	}

	/// <summary>
	/// rand 0 gives a band 75 to 85 above target across x plus or minus 60, 1 and 2 give strips 60
	/// to 70 to the left and right spanning 30 below to 90 above, and any other value a band 70 to
	/// 80 below.
	/// </summary>
	private float[] getValues(int rand){
		float[] res = new float[2];
				switch(rand)
				{
					case 0 : res[0] = Random.Range(target.position.x - 60, target.position.x + 60);
							 res[1] = Random.Range(target.position.y + 75, target.position.y + 85);
							 return res;
					break;
					case 1 : res[0] = Random.Range(target.position.x - 70, target.position.x - 60);
							 res[1] = Random.Range(target.position.y - 30, target.position.y + 90);
							 return res;
					break;
					case 2 : res[0] = Random.Range(target.position.x + 60, target.position.x + 70);
							 res[1] = Random.Range(target.position.y - 30, target.position.y + 90);
							 return res;
					break;
					default : res[0] = Random.Range(target.position.x - 60, target.position.x + 60);
							  res[1] = Random.Range(target.position.y - 70, target.position.y - 80);
							  return res;
					break;
					
				}
	}
	
	void Start () {	
		// Both timers first fire one second after Start.
		InvokeRepeating("Generate", 1, 1.5f);
		InvokeRepeating("GenerateFuel", 1, 3.5f);
	}

	void GenerateFuel(){
		if(Mathf.Abs(target.rigidbody.velocity.y) > 10 || Mathf.Abs(target.rigidbody.velocity.x) > 10)
		{
			for (int i = 0; i < 2; i++) {
				float[] values = getValues(Random.Range(0,4));
				Instantiate(fuelPrefab, new Vector3(values[0], values[1], 10), transform.rotation);
			}
		}
	}
	
}
