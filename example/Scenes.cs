/*
 * Builds each level's scene in code, adding the game's behaviours to new objects and wiring their
 * fields. It also supplies the collision checks the host runs after each physics step. Open hands
 * Build and Contacts to the host, so every later load the game asks for goes through the same
 * Build. Build clears the rocket reference and only the flight level sets it again, so Contacts
 * does nothing on other levels. Where and Text read back where an object sits on the screen and
 * what its label says.
 */
using UnityEngine;

/// <summary>
/// The game's scenes, built in code from the real scripts as the engine would load them, with
/// blank placeholders for art and sound. The screen is 1280 x 720; each rect is where a button
/// or text sits on it.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The rocket's height on the launch pad.
	/// </summary>
	public const float pad = 9;

	/// <summary>
	/// Set by the flight level. ground supplies the collider sent with the landing message.
	/// </summary>
	private static GameObject rocket, ground;
	/// <summary>
	/// True once the rocket has been above the pad in a physics step. It turns a return to the pad
	/// into a single collision message.
	/// </summary>
	private static bool airborne;

	/// <summary>
	/// Loads a level; later the host loads the ones the game asks for.
	/// </summary>
	public static void Open(string level)
	{
		// Set before Load, which calls the loader at once and again for each level the game asks
		// for later.
		Host.loader = Build;
		Host.contacts = Contacts;
		Host.Load(level);
	}

	public static Rect Where(string name)
	{
		GameObject o = Host.Find(name);
		// Objects with a Collider are hit by the Collider's rect, as the shop items are. All other
		// objects are read from their GUIElement.
		return o.GetComponent<Collider>() != null ? o.GetComponent<Collider>().screenRect : o.GetComponent<GUIElement>().screenRect;
	}

	public static string Text(string name)
	{
		return Host.Find(name).GetComponent<GUIText>().text;
	}

	private static void Build(string level)
	{
		// Cleared for every level, so Contacts sees no rocket outside the flight.
		rocket = null;
		// A level not listed here builds nothing and leaves the cleared scene empty.
		switch(level)
		{
		case "Title" : Title();
			break;
		case "Shop" : Shop();
			break;
		case "Flight" : Flight();
			break;
		case "Summary" : Label("TotalScore", "", new Rect(390, 330, 500, 60)).AddComponent<TotalScore>();
			break;
		case "WinScreen" : WinScreen();
			break;
		}
	}

	private static void Title()
	{
		new GameObject("GameReset").AddComponent<ResetGameManager>();

		GameObject sound = new GameObject("SoundButton");
		sound.AddComponent<GUITexture>().screenRect = new Rect(1180, 620, 80, 80);
		MenuSoundButton button = sound.AddComponent<MenuSoundButton>();
		button.on = new Texture { name = "sound on" };
		button.off = new Texture { name = "sound off" };

		// The Loading label starts inactive. ShowLoading on NewGame gets a reference to it.
		GameObject loading = Label("Loading", Say("Loading"), new Rect(490, 200, 300, 80));
		loading.SetActive(false);
		Label("NewGame", Say("NewGame"), new Rect(490, 300, 300, 80)).AddComponent<ShowLoading>().loading = loading;

		GameObject titleRocket = new GameObject("TitleRocket");
		titleRocket.AddComponent<Rigidbody>();
		titleRocket.AddComponent<TitleScreenRocketController>();
	}

	private static void Shop()
	{
		new GameObject("Main Camera").AddComponent<Camera>();
		GameObject shop = new GameObject("Updater");
		shop.AddComponent<AudioSource>();
		Updater updater = shop.AddComponent<Updater>();

		// The index order here matches the updater fields wired below: 0 rocket, 1 afterburner, 2
		// fuel, 3 tracktorBeam, 4 manEngines.
		string[] names = { "rocket", "afterburner", "fuel", "tracktorBeam", "manEngines" };
		GameObject[] items = new GameObject[5], stars = new GameObject[5], prices = new GameObject[5];
		Material full = new Material { name = "StarFull" }, empty = new Material { name = "StarEmpty" };
		for(int i = 0; i < 5; i++)
		{
			items[i] = new GameObject(names[i]);
			// Five slots 200 wide and 250 apart. Slot 4 starts at x 1040 and ends at 1240, inside
			// the 1280-wide screen.
			items[i].AddComponent<Collider>().screenRect = new Rect(40 + 250 * i, 300, 200, 200);
			items[i].AddComponent<BuyItem>().item = names[i];

			stars[i] = new GameObject(names[i] + "Stars");
			UpdateStars row = stars[i].AddComponent<UpdateStars>();
			row.item = names[i];
			row.StarFull = full;
			row.StarEmpty = empty;
			// Each row gets four children, all starting on the shared empty material. The printout
			// counts the children whose material is StarFull.
			for(int s = 0; s < 4; s++)
			{
				GameObject star = new GameObject("star");
				star.AddComponent<MeshRenderer>().material = empty;
				star.transform.parent = stars[i].transform;
			}

			prices[i] = Label(names[i] + "Price", "", new Rect(40 + 250 * i, 240, 200, 40));
			prices[i].AddComponent<ItemPrice>().item = names[i];
		}
		// Only rocket and afterburner get a renderer and five level materials, named "rocket level
		// 0" through "rocket level 4" and so on.
		for(int i = 0; i < 2; i++)
		{
			items[i].AddComponent<MeshRenderer>();
			MaterialUpdate look = items[i].AddComponent<MaterialUpdate>();
			look.item = names[i];
			look.level = new Material[5];
			for(int l = 0; l < 5; l++)
				look.level[l] = new Material { name = names[i] + " level " + l };
		}

		updater.rocket = items[0];
		updater.afterburner = items[1];
		updater.fuel = items[2];
		updater.tracktorBeam = items[3];
		updater.manEngines = items[4];
		updater.rocketStars = stars[0];
		updater.AfterburnerStars = stars[1];
		updater.FuelStars = stars[2];
		updater.TracktorBeamStars = stars[3];
		updater.ManEnginesStars = stars[4];
		updater.rocketPrice = prices[0];
		updater.afterburnerPrice = prices[1];
		updater.fuelPrice = prices[2];
		updater.tracktorBeamPrice = prices[3];
		updater.manEnginesPrice = prices[4];
		updater.cash = Label("Cash", "", new Rect(40, 620, 200, 60));
		updater.cash.AddComponent<CashPicker>();
		Label("Day", "", new Rect(1040, 620, 200, 60)).AddComponent<DayNumberPicker>();

		GameObject music = new GameObject("Music");
		music.AddComponent<AudioSource>();
		ShopMusic shopMusic = music.AddComponent<ShopMusic>();
		shopMusic.technoMenu = new AudioClip { name = "techno" };
		shopMusic.metalMenu = new AudioClip { name = "metal" };
		shopMusic.otherMenu = new AudioClip { name = "other" };
		shopMusic.soulMenu = new AudioClip { name = "soul" };
		shopMusic.electroMenu = new AudioClip { name = "electro" };
		shopMusic.epicMenu = new AudioClip { name = "epic" };
	}

	private static void Flight()
	{
		rocket = new GameObject("Rocket");
		// Children placed by Child are offset from this point.
		rocket.transform.position = new Vector3(0, pad, 10);
		rocket.AddComponent<Rigidbody>();
		rocket.AddComponent<AudioSource>();
		rocket.AddComponent<Collider>();
		RocketController controller = rocket.AddComponent<RocketController>();
		controller.particle = Child("flame", new Vector3(0, -3, 0)).AddComponent<ParticleSystem>();
		controller.particleSide1 = Child("smoke_L", new Vector3(-1, -3, 0)).AddComponent<ParticleSystem>();
		controller.particleSide2 = Child("smoke_R", new Vector3(1, -3, 0)).AddComponent<ParticleSystem>();
		// afterburner_L sits at +1.5 on x and afterburner_R at -1.5.
		controller.afterburner_L = Child("afterburner_L", new Vector3(1.5f, 0, 0));
		controller.particleAfterburner_L = controller.afterburner_L.AddComponent<ParticleSystem>();
		controller.afterburner_R = Child("afterburner_R", new Vector3(-1.5f, 0, 0));
		controller.particleAfterburner_R = controller.afterburner_R.AddComponent<ParticleSystem>();
		controller.noseDive = Child("noseDive", new Vector3(0, 4, 0));
		// The host steps only rigidbodies that have no parent, so this one just moves with the
		// rocket while it stays parented.
		controller.noseDive.AddComponent<Rigidbody>();
		controller.alert = new AudioClip { name = "alert" };
		controller.afterburnerSound = new AudioClip { name = "afterburner" };
		controller.fuelFont = new Font();

		// Parented to the rocket, so the camera follows it, starting at (0, 27.1, 10).
		GameObject view = Child("Main Camera", new Vector3(0, 18.1f, 0));
		Camera camera = view.AddComponent<Camera>();
		camera.orthographicSize = 20;
		view.AddComponent<ShakeCamera>().target = rocket.transform;

		GameObject start = new GameObject("StartButton");
		start.AddComponent<GUITexture>().screenRect = new Rect(540, 40, 200, 120);
		start.AddComponent<AudioSource>();
		StartButton button = start.AddComponent<StartButton>();
		button.camera = camera;
		button.buttonDown = new Texture { name = "start down" };

		WorldGenerator world = new GameObject("World").AddComponent<WorldGenerator>();
		world.bronze = Coin("bronze", 10);
		world.silver = Coin("silver", 25);
		world.gold = Coin("gold", 50);
		// The fuel prefab carries no cash. isFuel makes its pickup call CollectFuel instead of
		// CollectCash.
		world.fuelPrefab = Coin("fuel", 0);
		world.fuelPrefab.GetComponent<Pickup>().isFuel = true;
		// Prefab takes each object out of the scene. Only copies made by Instantiate are then seen
		// by the host and by Contacts.
		world.cloud = Host.Prefab(new GameObject("cloud"));
		world.star = Host.Prefab(new GameObject("star"));
		world.target = rocket.transform;

		GameObject sky = new GameObject("Sky");
		// Both materials start fully transparent, with alpha 0.
		sky.AddComponent<MeshRenderer>().material = new Material { color = new Color(0, 0, 0, 0) };
		sky.AddComponent<SkyColor>().camera = camera;
		GameObject space = new GameObject("Stars");
		space.AddComponent<MeshRenderer>().material = new Material { color = new Color(1, 1, 1, 0) };
		space.AddComponent<ShowStars>().camera = camera;

		Label("Resume", Say("Resume"), new Rect(490, 330, 300, 60)).AddComponent<ResumeGame>();
		ground = new GameObject("Ground");
		ground.AddComponent<Collider>();
		// Starts false, so the rocket standing on the pad sends no collision before it has flown.
		airborne = false;
	}

	private static void WinScreen()
	{
		Label("Days", "", new Rect(490, 400, 300, 60)).AddComponent<WinScreenDays>();
		GameObject hero = new GameObject("Hero");
		hero.AddComponent<MeshRenderer>();
		WinScreenHero look = hero.AddComponent<WinScreenHero>();
		look.Kabu = new Material { name = "Kabu" };
		look.Lili = new Material { name = "Lili" };
		GameObject share = new GameObject("Share");
		share.AddComponent<GUITexture>().screenRect = new Rect(540, 100, 200, 100);
		share.AddComponent<WinScreenShare>();
	}

	/// <summary>
	/// The engine's physics part: the rocket stands on the ground and hits it when it comes
	/// down, and flies into the pickups within its size.
	/// </summary>
	private static void Contacts()
	{
		if(rocket == null)
			return;
		Transform t = rocket.transform;
		// Example: at y 9 the rocket is clamped and nothing is sent while airborne is false. After
		// launch, a step at y 40 sets airborne. The first step back at y 8.7 puts the rocket at 9,
		// stops its fall and sends OnCollisionEnter once.
		if(t.position.y <= pad)
		{
			t.position = new Vector3(t.position.x, pad, t.position.z);
			Rigidbody body = rocket.rigidbody;
			// Only a downward speed is cancelled, so an upward speed on the pad still lifts the
			// rocket off.
			if(body.velocity.y < 0)
				body.velocity = new Vector3(body.velocity.x, 0, body.velocity.z);
			if(airborne)
				Host.Send(rocket, "OnCollisionEnter", new Collision { collider = ground.GetComponent<Collider>() });
			airborne = false;
		}
		else
			airborne = true;
		// A pickup counts when it lies within 5 units on both x and y, a 10 by 10 box around the
		// rocket. Objects returns a new list, so a pickup that destroys itself on the message does
		// not disturb the loop.
		foreach(Pickup p in Host.Objects<Pickup>())
			if(Mathf.Abs(p.transform.position.x - t.position.x) < 5 && Mathf.Abs(p.transform.position.y - t.position.y) < 5)
				Host.Send(p.gameObject, "OnTriggerEnter", rocket.GetComponent<Collider>());
	}

	private static GameObject Label(string name, string text, Rect rect)
	{
		GameObject o = new GameObject(name);
		GUIText label = o.AddComponent<GUIText>();
		label.text = text;
		label.screenRect = rect;
		return o;
	}

	private static GameObject Child(string name, Vector3 offset)
	{
		GameObject o = new GameObject(name);
		// The position is set before the parent, and the parent setter keeps the world position.
		// The child's offset to the rocket is therefore exactly offset.
		o.transform.position = rocket.transform.position + offset;
		o.transform.parent = rocket.transform;
		return o;
	}

	private static GameObject Coin(string name, int cash)
	{
		// Each copy adds this much cash when collected: 10, 25 or 50 for the coins, 0 for fuel.
		GameObject o = Host.Prefab(new GameObject(name));
		o.AddComponent<Pickup>().cash = cash;
		return o;
	}

	private static string Say(string key)
	{
		// Looks the key up in the device's system language.
		return Strings.getKey(Application.systemLanguage, key);
	}
}
