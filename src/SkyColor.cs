/*
 * Every frame, sets this material's alpha from how far the camera has moved vertically since
 * Start.
 */
using UnityEngine;

public class SkyColor: MonoBehaviour
{

	private Color color;
	
	public Camera camera;
	private Vector3 startCam;
	private Vector3 stopCam;
	public int BlackDistance = 1000;
	
	// Use this for initialization
	void Start ()
	{
		this.color = this.gameObject.renderer.material.color;
		startCam = this.camera.transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
			// A 250-unit climb with the default BlackDistance of 1000 gives 0.25; because of Abs,
			// a drop counts the same.
			float result = Mathf.Abs(this.startCam.y - this.camera.transform.position.y)*100/BlackDistance/100;

				Color currentColor = new Color(this.color.r, this.color.g, this.color.b, result);
				
				this.gameObject.renderer.material.color = currentColor;	
	}
}
