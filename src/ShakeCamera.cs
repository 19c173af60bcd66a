/*
 * Shakes and zooms out the camera after DoShake. For three seconds FixedUpdate places the camera
 * 18.1 units above target, jittered by ShakeIntensity; afterwards the intensity decays each fixed
 * step until Shaking turns off.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour {

	public bool Shaking;
	private float ShakeDecay;
	private float ShakeIntensity;
	private Vector3 OriginalPos;
	private Quaternion OriginalRot;

	public Transform target;

	private float time;

	bool startShaking;

	// Use this for initialization
	void Start () {
		Shaking = false;
	}
	
	void FixedUpdate () {

		// Intensity does not decay inside the three-second window; after it, 0.01 minus 0.001 per
		// step reaches zero in about ten fixed steps, and the camera is no longer moved here.
		if (ShakeIntensity > 0 && time + 3 > Time.timeSinceLevelLoad) {
	      transform.position = new Vector3(target.position.x, target.position.y + 18.1f, target.position.z) + Random.insideUnitSphere * ShakeIntensity;
		  transform.rotation = new Quaternion(OriginalRot.x + Random.Range(-ShakeIntensity,ShakeIntensity)*.2f,
				                              OriginalRot.y + Random.Range(-ShakeIntensity,ShakeIntensity)*.2f,
				                              OriginalRot.z,
				                              OriginalRot.w + Random.Range(-ShakeIntensity,ShakeIntensity)*.2f);
	    } else if(ShakeIntensity > 0 && Shaking) {
			ShakeIntensity -= ShakeDecay;
		}else if(Shaking){
	      Shaking = false;
	    }

		// Once started, orthographicSize grows by 0.04 per fixed step until it passes 40,
		// independent of the shake ending.
		if(camera.orthographicSize <= 40 && startShaking){
			camera.orthographicSize += 0.04f;
		}
	}



	public void DoShake(){
	    OriginalPos = transform.position;
	    OriginalRot = transform.rotation;
	    ShakeIntensity = 0.01f;
	    ShakeDecay = 0.001f;
	    Shaking = true;
		time = Time.timeSinceLevelLoad;
		startShaking = true;
	}

}
