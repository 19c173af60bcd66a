/*
 * Launch button: the first touch or mouse position over its texture plays a sound when enabled,
 * calls GameManager.LaunchRocket, shows the pressed texture and starts the ShakeCamera on the
 * assigned camera; one second later the button deactivates itself.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {
	
	private float hitTime;
	private bool isHit;
	public Camera camera;

	public Texture buttonDown;

	// Use this for initialization
	void Start () {
		hitTime = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
			for(int i = 0; i < Input.touchCount; i++){
				if (guiTexture.HitTest (Input.GetTouch(i).position))        
				{
					this.hitStart();
				}
			}
			if (guiTexture.HitTest (Input.mousePosition))        
			{
						
				this.hitStart();
			}
			if(isHit && hitTime + 1.0f < Time.timeSinceLevelLoad){
				this.gameObject.SetActive(false);
			}
	}

	private void hitStart() {
		// isHit makes the launch happen once, even when several touches and the mouse hit in one
		// frame.
		if (!isHit) {
			if(GameManager.Instance.IsSound) this.audio.Play();
			
			
			GameManager.Instance.LaunchRocket();
			hitTime = Time.timeSinceLevelLoad;
			guiTexture.texture = buttonDown;
			isHit = true;
			
			
			ShakeCamera scamera = camera.GetComponent<ShakeCamera>();		
			
			scamera.DoShake(); 
		}
	}
}
