using UnityEngine;

/// <summary>
/// Coin or fuel can spawned by WorldGenerator. The values are set on each prefab.
/// </summary>
public class Pickup : MonoBehaviour {

	public int cash;
	public bool isFuel;

	// Any trigger counts: only the rocket flies into pickups.
	void OnTriggerEnter(Collider other)
	{
		if(isFuel)
			GameManager.Instance.CollectFuel();
		else
			GameManager.Instance.CollectCash(cash);
		Destroy(this.gameObject);
	}
}
