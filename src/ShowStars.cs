/*
 * Fades in this object's material alpha as the camera climbs above 3000 units, leaving it
 * unchanged below that height.
 */
using UnityEngine;

public class ShowStars: MonoBehaviour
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
		startCam = new Vector3(this.camera.transform.position.x, 3000, this.camera.transform.position.z);		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(this.camera.transform.position.y > 3000){
				// Alpha is the height above 3000 divided by BlackDistance; at y 3500 with the
				// default 1000 it is 0.5, reaching 1 at y 4000.
				float result = Mathf.Abs(this.startCam.y - this.camera.transform.position.y)*100/BlackDistance/100;

				Color currentColor = new Color(this.color.r, this.color.g, this.color.b, result);
				
				this.gameObject.renderer.material.color = currentColor;	
		}

		
	}
}
