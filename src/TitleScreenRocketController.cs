/*
 * Pushes this body along its local up axis with a constant force every physics step.
 */
using UnityEngine;

public class TitleScreenRocketController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
    void FixedUpdate()
    {
        rigidbody.AddRelativeForce(Vector3.up * 100);
    }
}
