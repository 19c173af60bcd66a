/*
 * Drives the player's rocket. Start reads thrust, speed, steering and afterburner stats from the
 * levels stored in GameManager. A LAUNCH event unfreezes the body, starts thrust and starts a fuel
 * burn once a second. FixedUpdate adds rising thrust while fuel lasts, applies tilt steering, and
 * fires a one-shot afterburner boost on touch, then drops the boosters as free bodies. When fuel
 * runs out it switches to a heavier free fall and calls GameManager.FreeFall; touching "Ground"
 * after that loses the game. OnGUI draws a fuel bar sized by scale, red near 30% and 10%.
 */
using UnityEngine;

public class RocketController : MonoBehaviour {

	private Color blue;
	private Color red;
	
	private float rocketForce;
	private float maxRocketVelocity;
	private float fuel;
	private float maxFuel;

	/// <summary>
	/// Per-step acceleration; FixedUpdate adds rocketForce to it after every thrust step, so thrust
	/// keeps growing until the speed cap is hit or fuel runs out.
	/// </summary>
	private float force = 3.0f;	
	
	private float ScreenX, ScreenY;

	public ParticleSystem particle, particleSide1, particleSide2;

	/// <summary>
	/// Remaining fuel as a fraction of maxFuel, rounded to two places; it sets the bar width and
	/// the alert and red-colour bands.
	/// </summary>
	private float scale = 1.0f;

	private bool isLaunched;
	private bool allowRotation;
	private int emmisionRate;
	private string fuelLabel;

	private int rotationFactor;

	public Font fuelFont;

	private GUIStyle style;

	private float timeFromLaunch;

	public AudioClip alert;

	public GameObject afterburner_L;
	public GameObject afterburner_R;
	
	/// <summary>
	/// Once set, FixedUpdate pushes the boosters apart and unparents them on every later physics
	/// step.
	/// </summary>
	private bool realeseAfterburners;
	private bool enginesStop;

	public GameObject noseDive;

	private bool isAfterburnersWorking;

	private float afterburnersStartTime;
	/// <summary>
	/// Length of the boost in seconds, measured from afterburnersStartTime.
	/// </summary>
	private float afterburnersWorkTime  = 3;
	
	/// <summary>
	/// Latches true when the boost ends, so the timeout block and the extra force run only once.
	/// </summary>
	private bool afterburnerCheck;

	public ParticleSystem particleAfterburner_L;
	public ParticleSystem particleAfterburner_R;

	public AudioClip afterburnerSound;

	private AfterburnerItem afterburner;

	// The fuel bar's one-pixel background, made once and recoloured each frame.
	private Texture2D texture;

	// Use this for initialization
	void Start () {
	
		ScreenX = Screen.width;
		ScreenY = Screen.height;

		fuelLabel = Strings.getKey(Application.systemLanguage, "Fuel");
	
		GameManager.Instance.eventToFire += OnEvent;

		rigidbody.constraints |= RigidbodyConstraints.FreezePositionX; 

		RocketItem rocket = new RocketItem(GameManager.Instance.RocketLevel);
		
		rocketForce = rocket.getForce();
		maxRocketVelocity = rocket.getMaxVelocity();
		emmisionRate = rocket.getEmmisionRate();

		ManEnginesItem manEngine = new ManEnginesItem(GameManager.Instance.ManEnginesLevel);

		rotationFactor = manEngine.getRotationFactor();

		particle.emissionRate = emmisionRate;

		fuel = GameManager.Instance.Fuel;

		afterburner = new AfterburnerItem(GameManager.Instance.AfterburnersLevel);
		
		particleAfterburner_L.emissionRate = afterburner.getEmmisionRate();
		particleAfterburner_R.emissionRate = afterburner.getEmmisionRate();
		
		// Starting fuel becomes the cap, so the bar starts full and pickups cannot push it past 1.
		maxFuel = fuel;	

		// Centrum mass
		// Default: (0,0,0)
		rigidbody.centerOfMass = new Vector3(0, 1.0f, 0);

		style = new GUIStyle();

		style.font = fuelFont;

		style.fontSize = 35;

		style.normal.textColor = Color.white;

		blue = new Color(0, 0, 1, 0.7f);
		red = new Color(1, 0, 0); 
	}

	void FixedUpdate()
	{

		if (realeseAfterburners)
		{

			afterburner_L.rigidbody.AddRelativeForce(Vector3.right * 10);
			afterburner_R.rigidbody.AddRelativeForce(Vector3.left * 10);

			afterburner_L.transform.parent = null;
			afterburner_R.transform.parent = null;
				
		}

		if(isLaunched && hasFuel())
		{
			// Thrust is added only while every velocity axis is below the cap; it resumes if speed
			// drops back under it.
			if (Mathf.Abs(rigidbody.velocity.y) < maxRocketVelocity)
				if (Mathf.Abs(rigidbody.velocity.z) < maxRocketVelocity)
					if (Mathf.Abs(rigidbody.velocity.x) < maxRocketVelocity)
					{
						rigidbody.AddRelativeForce(Vector3.up * force, ForceMode.Acceleration);
						force += rocketForce;
					}
		}
		else
		{	
			// Before launch allowRotation is false, so this runs once, on the first step with no
			// fuel; clearing isLaunched and allowRotation stops it from repeating.
			if(allowRotation && isLaunched)
			{
				particle.Stop();
                rotationFactor -= 7;
				isLaunched = false;
				enginesStop = true;
				
				allowRotation = false;

                rigidbody.mass = 20.0f;
                rigidbody.angularDrag = 1.8f;
                rigidbody.drag = 0.2f;

                noseDive.rigidbody.mass = 0.2f;

                // Moves the centre of mass 5 units along local forward while the body gets heavier
                // and draggier for the fall.
                rigidbody.centerOfMass = Vector3.forward * 5;

                if(GameManager.Instance.IsSound)
                    audio.Stop();

                GameManager.Instance.FreeFall();
                
			}
        }

        if (allowRotation)
        {
            // Device tilt steers by torque about local z; e.g. acceleration.x 0.5 with
            // rotationFactor 10 gives torque -5.
            rigidbody.AddRelativeTorque(0, 0, -Input.acceleration.x * rotationFactor);
        }


		// The body does not use i, so any touch counts; once startAfterburners sets
		// isAfterburnersWorking, the other touches in the same step no longer match.
		for (int i = 0; i < Input.touchCount; ++i)
		{
			if(isLaunched && !isAfterburnersWorking &&
			   afterburner_L.activeSelf && afterburner_R.activeSelf &&
				timeFromLaunch + 3 < Time.timeSinceLevelLoad &&
			   !realeseAfterburners)
			{
				startAfterburners();				
			}
		}
		
		//Desktop test
		if(Input.GetKeyDown(KeyCode.Space) && 
			!isAfterburnersWorking &&
			afterburner_L.activeSelf && afterburner_R.activeSelf &&
			timeFromLaunch + 3 < Time.timeSinceLevelLoad)
		{
			startAfterburners();
		}
		
		// After afterburnersWorkTime (3 s) of burn, stops the flames and detaches the boosters.
		if((!afterburnerCheck && isAfterburnersWorking) && 
		    (afterburnersStartTime + afterburnersWorkTime < Time.timeSinceLevelLoad))
		{
			particleAfterburner_L.Stop();
			particleAfterburner_R.Stop();
			
			dropAfterburners();
			
			isAfterburnersWorking = false;
			afterburnerCheck = true;
		}
		
		if(isAfterburnersWorking && !afterburnerCheck)
		{
			// Extra acceleration on top of main thrust, applied on every step of the burn.
			rigidbody.AddRelativeForce(Vector3.up * afterburner.getForce(), ForceMode.Acceleration);
		}

	}
	
	private void startAfterburners()
	{
		if(GameManager.Instance.IsSound)
			AudioSource.PlayClipAtPoint(afterburnerSound, transform.position, 0.5f);
		
		isAfterburnersWorking = true;
		particleAfterburner_L.Play();
		particleAfterburner_R.Play();
		afterburnersStartTime = Time.timeSinceLevelLoad;
	}
	
	private void dropAfterburners()
	{
		// Each booster gets its own Rigidbody with the rocket's current velocity, so it keeps
		// moving with the rocket once it is unparented on the next step.
		afterburner_L.AddComponent<Rigidbody>();
		afterburner_R.AddComponent<Rigidbody>();
		
		afterburner_L.rigidbody.mass = 1.0f;
		afterburner_R.rigidbody.mass = 1.0f;

		afterburner_L.rigidbody.drag = 1.0f;
		afterburner_R.rigidbody.drag = 1.0f;

		afterburner_L.rigidbody.angularDrag = 0.95f;
		afterburner_R.rigidbody.angularDrag = 0.95f;

		afterburner_L.rigidbody.velocity = rigidbody.velocity;
		afterburner_R.rigidbody.velocity = rigidbody.velocity;
		
		realeseAfterburners = true;
		
	}

	/// <summary>
	/// Called by InvokeRepeating every second after launch; 5 units per call, so fuel 100 lasts 20
	/// seconds. With maxFuel 100, fuel 30 gives scale 0.30, which is inside the band that plays the
	/// alert.
	/// </summary>
	private void burnFuel()
    {
		if (fuel > 0)
        {
       	 	fuel -= 5;
			
			// Rounding to two places lets the exact checks against 0.08 and 0 match.
			scale = (float)System.Math.Round(fuel / maxFuel, 2);

			if((scale <= 0.315f && scale >= 0.285f) || (scale <= 0.115f && scale >= 0.085f) || scale == 0.08f || scale == 0)
			{
				if(GameManager.Instance.IsSound)
					AudioSource.PlayClipAtPoint(alert, transform.position, 1);
			}
        }
    }

	private bool hasFuel()
	{
		if(fuel > 0)
			return true;
		else
			return false;
	}
	
	private void OnEvent(System.Object sender, GameEvent eventArgs)
	{
		// The new constraints replace the X freeze set in Start; the body now moves in X-Y and
		// turns only about Z.
		if(eventArgs.CurrentEvent == GameManager.GameEvents.LAUNCH)
		{
			rigidbody.constraints = (RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY);
			isLaunched = true;
			allowRotation = true;
			// First burn one second after launch, then once a second.
			InvokeRepeating("burnFuel", 1, 1);
			particle.Play();
			if(GameManager.Instance.IsSound)
				audio.Play();
			timeFromLaunch = Time.timeSinceLevelLoad;
			particleSide1.Play();
			particleSide2.Play();
		}
		else if(eventArgs.CurrentEvent == GameManager.GameEvents.COLLECT_FUEL)
		{
			if(isLaunched && !enginesStop)
			{
				 // A pickup adds 25, capped at maxFuel; e.g. 90 of 100 becomes 100. Pickups are
				 // ignored before launch and after the engines stop.
				 if(fuel + 25 < maxFuel)
				 {
				 	fuel+=25;
				 }
				 else if(fuel + 25 >= maxFuel)
				 {
				 	fuel = maxFuel;
				 }
				
				scale = (float)System.Math.Round(fuel / maxFuel, 2);
			}
		}
		else if(eventArgs.CurrentEvent == GameManager.GameEvents.RESUME)
		{
			// Restarts the engine sound only while the rocket is still under thrust.
			if(GameManager.Instance.IsSound && isLaunched && !enginesStop)
			{
				audio.Play();
			}
		}
		else if(eventArgs.CurrentEvent == GameManager.GameEvents.PAUSE)
		{
			if(GameManager.Instance.IsSound)
				audio.Stop();
		}
	}

	private void DrawQuad(Rect position, Color color) {
	    if(texture == null)
	        texture = new Texture2D(1, 1);
	    texture.SetPixel(0, 0, color);
	    texture.Apply();
	    // Setting the shared skin's box background changes every later GUI.Box drawn with the
	    // default skin.
	    GUI.skin.box.normal.background = texture;
	    GUI.Box(position, GUIContent.none);

		GUI.Label(new Rect(ScreenX * 0.1f, 10, 200, ScreenY/20), fuelLabel, style);
	}

	private void OnGUI() {

		// The bar spans the screen width less 20 px on each side; e.g. a 1000 px screen at scale
		// 0.5 gives 480. At 0 or below, neither the bar nor the label is drawn.
		int fuelValue = (int)((ScreenX-40) * scale);

		if(fuelValue > 0)
		{
			if ((scale <= 0.315f && scale >= 0.285f) || (scale <= 0.115f && scale >= 0.085f) || scale == 0.08f || scale == 0)
				DrawQuad(new Rect(20, 10, fuelValue, ScreenY / 20), red);
			else
				DrawQuad(new Rect(20, 10, fuelValue, ScreenY / 20), blue);
		}

	}

    void OnCollisionEnter(Collision collision)
    {

		// Only a ground hit during free fall ends the game; the high drag and mass bring the body
		// to a stop.
		if(!allowRotation && enginesStop && collision.collider.name.CompareTo("Ground") == 0)
		{
            rigidbody.drag = 30;
            rigidbody.mass = 50;
            GameManager.Instance.LoseGame();
			
		}

    }

}
