/*
 * Gives this renderer the Kabu material when GameManager's hero is Kabu, and the Lili material for
 * any other hero.
 */
using UnityEngine;

public class WinScreenHero : MonoBehaviour {

	public Material Kabu;
	public Material Lili;

	// Use this for initialization
	void Start () {
		if(GameManager.Instance.Hero == GameManager.Heroes.Kabu)
			gameObject.renderer.material = Kabu;
		else
			gameObject.renderer.material = Lili;
	
	}
}
