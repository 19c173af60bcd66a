/*
 * Tests of the Flight, Summary and WinScreen scenes, each begun from a new game through
 * TitleShopTests.NewGame. Flight opens the scene, runs one frame and stores the Rocket object in
 * the static rocket field that the helpers read; Launch then taps the start button. Host.Seconds
 * and Host.Run advance time, and the assertions read rigidbody state, particle systems, the GUI
 * draw list and GameManager fields. Upgrade levels set on the returned GameManager take effect
 * only after Flight is opened again, so those tests reopen it and must look up the rocket anew.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FlightTests {

	private static GameObject rocket;

	private static GameManager Flight()
	{
		GameManager game = TitleShopTests.NewGame();
		Scenes.Open("Flight");
		Host.Run(1);
		rocket = Host.Find("Rocket");
		return game;
	}

	private static GameManager Launch()
	{
		GameManager game = Flight();
		Host.Tap(Scenes.Where("StartButton"));
		return game;
	}

	private static bool Playing(string name)
	{
		return Host.Find(name).GetComponent<ParticleSystem>().isPlaying;
	}

	/// <summary>
	/// The fuel bar is the first entry GUI records in a frame and its label the second; a full bar
	/// is 1240 wide.
	/// </summary>
	private static GUI.Drawn FuelBar()
	{
		return GUI.drawn[0];
	}

	/// <summary>
	/// Puts a pickup WorldGenerator spawned where the rocket is.
	/// </summary>
	private static GameObject Reach(string prefab)
	{
		GameObject pickup = Host.Find(prefab + "(Clone)");
		pickup.transform.position = rocket.transform.position;
		Host.Run(1);
		return pickup;
	}

	[Fact]
	public void StartButtonLaunchesTheRocket()
	{
		Launch();
		Assert.NotEqual(0, Host.Find("Main Camera").transform.position.x);
		Assert.True(rocket.GetComponent<AudioSource>().isPlaying && Playing("flame") && Playing("smoke_L") && Playing("smoke_R"));
		Assert.True(Host.Find("StartButton").activeSelf);
		Host.Seconds(5);
		Assert.False(Host.Find("StartButton").activeSelf);
		Assert.True(rocket.transform.position.y > Scenes.pad + 10 && rocket.rigidbody.velocity.y > 0);
		Assert.True(Host.Find("Main Camera").GetComponent<Camera>().orthographicSize > 20);
	}

	[Fact]
	public void TiltTurnsIntoTorqueByManEnginesLevel()
	{
		Launch();
		Host.tilt = new Vector3(0.5f, 0, 0);
		Host.Run(1);
		// Step adds twist * (dt / mass), so one frame turns the torque straight into angular
		// velocity: the expected -0.5 * 55 * step means a factor of 55 against the tilt's sign at
		// the starting level, and 75 at ManEnginesLevel 2.
		Assert.Equal(-0.5f * 55 * Host.step, rocket.rigidbody.angularVelocity.z, 4);
		Flight().ManEnginesLevel = 2;
		Scenes.Open("Flight");
		Host.Run(1);
		rocket = Host.Find("Rocket");
		Host.Tap(Scenes.Where("StartButton"));
		Host.tilt = new Vector3(-0.5f, 0, 0);
		Host.Run(1);
		Assert.Equal(0.5f * 75 * Host.step, rocket.rigidbody.angularVelocity.z, 4);
	}

	[Fact]
	public void AfterburnerBoostsThenBoostersDrop()
	{
		Flight().AfterburnersLevel = 1;
		Scenes.Open("Flight");
		Host.Run(1);
		rocket = Host.Find("Rocket");
		Host.Tap(Scenes.Where("StartButton"));
		Host.Seconds(2);
		// A tap in this lower left area does nothing 2 s after launch, but one 1.5 s later starts
		// both afterburners.
		Host.Tap(new Rect(100, 600, 10, 10));
		Assert.False(Playing("afterburner_L"));
		Host.Seconds(1.5f);
		Host.Tap(new Rect(100, 600, 10, 10));
		Assert.True(Playing("afterburner_L") && Playing("afterburner_R"));
		Host.Seconds(1);
		Assert.True(rocket.rigidbody.velocity.y > 55);
		Host.Seconds(2.5f);
		GameObject left = Host.Find("afterburner_L"), right = Host.Find("afterburner_R");
		Assert.False(Playing("afterburner_L") || Playing("afterburner_R"));
		Assert.True(left.transform.parent == null && right.transform.parent == null);
		Assert.True(left.transform.position.x - right.transform.position.x > 4);
	}

	[Fact]
	public void FuelBurnsFiveASecondOnTheBar()
	{
		Flight().FuelLevel = 2;
		// The label language is taken when the scene opens, so it stays French after English is
		// restored for the later tests.
		Application.systemLanguage = SystemLanguage.French;
		Scenes.Open("Flight");
		Host.Run(1);
		Application.systemLanguage = SystemLanguage.English;
		Host.Tap(Scenes.Where("StartButton"));
		Host.Seconds(1.1f);
		// Going from 1202 to 384 in 21 s, the bar loses about 38.95 pixels a second, and its red
		// goes from 0 to 1 as it empties.
		Assert.Equal(1202, FuelBar().position.width);
		Assert.Equal("CARBURANT", GUI.drawn[1].text);
		Assert.Equal(0, FuelBar().color.r);
		Texture2D back = GUI.skin.box.normal.background;
		Host.Seconds(21);
		Assert.Equal(384, FuelBar().position.width);
		Assert.Equal(1, FuelBar().color.r);
		Assert.Same(back, GUI.skin.box.normal.background);
	}

	[Fact]
	public void PickupsSpawnAroundTheFastRocketAndAreCollected()
	{
		GameManager game = Launch();
		Host.Seconds(9);
		Assert.Contains(Host.Objects<Pickup>(), p => p.isFuel);
		Assert.Contains(Host.Objects<Pickup>(), p => !p.isFuel && Mathf.Abs(p.transform.position.y - rocket.transform.position.y) < 100);
		Assert.NotNull(Host.Find("cloud(Clone)"));
		Assert.True(Host.Find("silver(Clone)") != null && Host.Find("gold(Clone)") != null);
		int cash = game.TempCash;
		GameObject coin = Reach("bronze");
		// A bronze coin adds 10 to TempCash, and a fuel pickup adds a quarter of the 1240 bar.
		Assert.Equal(cash + 10, game.TempCash);
		Assert.DoesNotContain(Host.Objects<Pickup>(), p => p.gameObject == coin);
		float bar = FuelBar().position.width;
		Reach("fuel");
		Assert.Equal(bar + 1240 * 0.25f, FuelBar().position.width, 0);
	}

	[Fact]
	public void FuelPickupsCountOnlyWhileEnginesRunAndStopAtTheTank()
	{
		GameManager game = Flight();
		// Fuel taken before launch leaves the bar at its full width; after 10.1 s of burning, one
		// pickup gives three quarters, two more only fill it, and once the engines stop the bar is
		// no longer drawn.
		game.CollectFuel();
		Host.Run(1);
		Assert.Equal(1240, FuelBar().position.width);
		Host.Tap(Scenes.Where("StartButton"));
		Host.Seconds(10.1f);
		game.CollectFuel();
		Host.Run(1);
		Assert.Equal(1240 * 0.75f, FuelBar().position.width);
		game.CollectFuel();
		game.CollectFuel();
		Host.Run(1);
		Assert.Equal(1240, FuelBar().position.width);
		Host.Seconds(21);
		game.CollectFuel();
		Host.Run(1);
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void SkyDarkensAndStarsShowWithHeight()
	{
		Flight();
		Transform view = Host.Find("Main Camera").transform;
		view.position = view.position + new Vector3(0, 250, 0);
		Host.Run(1);
		// 250 units up gives the sky an alpha of 0.25 and no stars; at 3500 the stars reach an
		// alpha of 0.5.
		Assert.Equal(0.25f, Host.Find("Sky").renderer.material.color.a, 3);
		Assert.Equal(0, Host.Find("Stars").renderer.material.color.a);
		view.position = new Vector3(0, 3500, 0);
		Host.Run(1);
		Assert.Equal(0.5f, Host.Find("Stars").renderer.material.color.a, 3);
	}

	[Fact]
	public void DayEndsWhenTheRocketFallsBackWithoutFuel()
	{
		GameManager game = Launch();
		bool freeFall = false;
		// Records whether a FREE_FALL event fired; the loop allows up to 5000 frames for the
		// rocket to fall back and Summary to load.
		game.eventToFire += (sender, e) => freeFall |= e.CurrentEvent == GameManager.GameEvents.FREE_FALL;
		Host.Seconds(21);
		Assert.True(freeFall);
		Assert.False(Playing("flame") || rocket.GetComponent<AudioSource>().isPlaying);
		for(int i = 0; i < 5000 && Host.loaded == "Flight"; i++)
			Host.Run(1);
		// Read before Summary's first frame, which adds altitude / 10 plus TempCash to Cash and
		// moves Day from 1 to 2.
		int altitude = game.MaxAltitude, cash = game.TempCash;
		Assert.Equal("Summary", Host.loaded);
		Host.Run(1);
		Assert.Equal(new[] { 2, altitude / 10 + cash }, new[] { game.Day, game.Cash });
		Assert.Equal(altitude / 10 + " + " + cash + " = " + (altitude / 10 + cash) + "$", Scenes.Text("TotalScore"));
	}

	[Fact]
	public void GroundCountsOnlyAfterTheEnginesStop()
	{
		GameManager game = Launch();
		Host.Seconds(5);
		// A ground hit 5 s after launch, with the engines still burning, neither ends the day nor
		// leaves Flight.
		Host.Send(rocket, "OnCollisionEnter", new Collision { collider = Host.Find("Ground").GetComponent<Collider>() });
		Host.Run(1);
		Assert.Equal(new object[] { "Flight", 1 }, new object[] { Host.loaded, game.Day });
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartsIt()
	{
		Launch();
		// OnApplicationPause(true) freezes level time and sound; tapping Resume sets timeScale
		// back to 1 and restarts the engine sound.
		Host.Send(Host.Find("Resume"), "OnApplicationPause", true);
		float time = Time.timeSinceLevelLoad;
		Host.Seconds(1);
		Assert.Equal(time, Time.timeSinceLevelLoad);
		Assert.False(rocket.GetComponent<AudioSource>().isPlaying);
		Host.Tap(Scenes.Where("Resume"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(rocket.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void PassingTheTopLoadsTheWinScreen()
	{
		Flight().Hero = GameManager.Heroes.Lili;
		GameManager.Instance.Day = 4;
		// Placed at 4300 on day 4, the rocket loads WinScreen within 1.1 s, and that scene's next
		// frame shows the day count and the hero's material.
		rocket.transform.position = new Vector3(0, 4300, 10);
		Host.Seconds(1.1f);
		Assert.Equal("WinScreen", Host.loaded);
		Host.Run(1);
		Assert.Equal("4", Scenes.Text("Days"));
		Assert.Equal("Lili", Host.Find("Hero").renderer.material.name);
	}

	[Fact]
	public void ShareButtonPostsAScreenshot()
	{
		TitleShopTests.NewGame();
		Scenes.Open("WinScreen");
		Host.Run(1);
		// Cleared first so that the bytes checked below come from this tap.
		FacebookUnityPlugin.photo = null;
		Host.Tap(Scenes.Where("Share"));
		byte[] png = FacebookUnityPlugin.photo;
		Assert.Equal(new byte[] { 137, 80, 78, 71, 0, 0, 5, 0, 0, 0, 2, 208 }, png.Take(4).Concat(png.Skip(16).Take(8)).ToArray());
		Assert.False(Host.Find("Share").activeSelf);
	}
}
