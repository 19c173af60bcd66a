/*
 * Checks the title and shop scenes and GameManager's day bookkeeping; NewGame is also where the
 * flight tests begin. It clears the tilt, calls Host.Release, opens Title and runs one frame,
 * which resets GameManager.Instance to a new game, and returns that instance. Shop sets the cash
 * before opening the shop, and Stars counts an item's full stars among the mesh renderers under
 * its stars object.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and GameManager are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TitleShopTests {

	/// <summary>
	/// A new game from the title, as the player starts one.
	/// </summary>
	public static GameManager NewGame()
	{
		// Otherwise a tilt left by a flight test would carry over into the next rocket's torque.
		Host.tilt = new Vector3(0, 0, 0);
		Host.Release();
		Scenes.Open("Title");
		Host.Run(1);
		return GameManager.Instance;
	}

	private static GameManager Shop(int cash)
	{
		NewGame().Cash = cash;
		Scenes.Open("Shop");
		// A second passes before the first tap; taps 0.3 s apart count only once, as
		// SecondTapWithinDebounceBuysNothing shows.
		Host.Seconds(1);
		return GameManager.Instance;
	}

	private static int Stars(string item)
	{
		return Host.Find(item + "Stars").transform.GetComponentsInChildren<MeshRenderer>().Count(r => r.material.name == "StarFull");
	}

	[Fact]
	public void NewGameResetsProgressTimeAndSound()
	{
		GameManager game = NewGame();
		game.Cash = 900;
		game.Day = 5;
		game.RocketLevel = 3;
		game.MaxAltitude = 700;
		Time.timeScale = 0;
		PlayerPrefs.SetString("sound", "off");
		Scenes.Open("Title");
		Host.Run(1);
		// Opening Title again resets the same instance: cash 0, day 1, levels and altitude 0,
		// timeScale 1, and IsSound read from the saved sound key, where "off" gives false.
		Assert.Equal(new object[] { 0, 1, 0, 0, 1f, false }, new object[] { game.Cash, game.Day, game.RocketLevel, game.MaxAltitude, Time.timeScale, game.IsSound });
		PlayerPrefs.SetString("sound", "on");
		Assert.True(NewGame().IsSound);
	}

	[Fact]
	public void SoundButtonFlipsSoundTextureAndSavedKey()
	{
		PlayerPrefs.SetString("sound", "on");
		GameManager game = NewGame();
		Host.Seconds(1);
		Host.Tap(Scenes.Where("SoundButton"));
		Assert.False(game.IsSound);
		Assert.Equal("sound off", Host.Find("SoundButton").GetComponent<GUITexture>().texture.name);
		Assert.Contains("sound=off", System.IO.File.ReadAllText("PlayerPrefs.txt"));
		Host.Tap(Scenes.Where("SoundButton"));
		Assert.True(game.IsSound);
		Assert.Equal("on", PlayerPrefs.GetString("sound", ""));
	}

	[Fact]
	public void TouchOnNewGameShowsLoading()
	{
		NewGame();
		Assert.False(Host.Find("Loading").activeSelf);
		Host.Tap(Scenes.Where("NewGame"));
		Assert.True(Host.Find("Loading").activeSelf);
	}

	[Fact]
	public void TitleRocketIsPushedUpEveryStep()
	{
		NewGame();
		Rigidbody body = Host.Find("TitleRocket").rigidbody;
		float before = body.velocity.y;
		Host.Run(1);
		Assert.True(body.velocity.y > before && before > 0);
	}

	[Fact]
	public void ShopShowsCashDayLevelsAndPrices()
	{
		GameManager game = NewGame();
		game.Cash = 345;
		game.Day = 3;
		game.RocketLevel = 2;
		game.AfterburnersLevel = 4;
		Scenes.Open("Shop");
		Host.Run(1);
		Assert.Equal("345 $", Scenes.Text("Cash"));
		Assert.Equal("3", Scenes.Text("Day"));
		// Prices the tests pin: rocket 200$ at level 0, 250$ at 1 and 300$ at 2, fuel 160$ at
		// level 0, tractor beam 320$ at 1; level 4 shows " - $" and can't be bought.
		Assert.Equal("300$", Scenes.Text("rocketPrice"));
		Assert.Equal(" - $", Scenes.Text("afterburnerPrice"));
		Assert.Equal("160$", Scenes.Text("fuelPrice"));
		// The full stars follow the current level, here 2, 4 and 0, and the item's material name
		// carries the same level.
		Assert.Equal(new[] { 2, 4, 0 }, new[] { Stars("rocket"), Stars("afterburner"), Stars("fuel") });
		Assert.Equal("rocket level 2", Host.Find("rocket").renderer.material.name);
		Assert.Equal("afterburner level 4", Host.Find("afterburner").renderer.material.name);
	}

	[Fact]
	public void TapOnItemBuysItAndShopRefreshes()
	{
		GameManager game = Shop(1000);
		Host.Tap(Scenes.Where("rocket"));
		Assert.Equal(1, game.RocketLevel);
		Assert.Equal("800 $", Scenes.Text("Cash"));
		Assert.Equal("250$", Scenes.Text("rocketPrice"));
		Assert.Equal(1, Stars("rocket"));
		Assert.Equal("rocket level 1", Host.Find("rocket").renderer.material.name);
		Assert.True(Host.Find("Updater").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void RefusedWhenCashShortOrAtLevelFour()
	{
		GameManager game = Shop(199);
		Host.Tap(Scenes.Where("rocket"));
		// 199 is one short of the 200$ first rocket level, so nothing changes.
		Assert.Equal(new[] { 0, 199 }, new[] { game.RocketLevel, game.Cash });
		game.ManEnginesLevel = 4;
		game.Cash = 5000;
		Host.Seconds(1);
		Host.Tap(Scenes.Where("manEngines"));
		Assert.Equal(new[] { 4, 5000 }, new[] { game.ManEnginesLevel, game.Cash });
		Assert.Equal(" - $", Scenes.Text("manEnginesPrice"));
	}

	[Fact]
	public void SecondTapWithinDebounceBuysNothing()
	{
		GameManager game = Shop(1000);
		Host.Tap(Scenes.Where("fuel"));
		// A tap 0.3 s after a purchase buys nothing, but one 1.1 s after it buys the next level.
		Host.Seconds(0.3f);
		Host.Tap(Scenes.Where("fuel"));
		Assert.Equal(1, game.FuelLevel);
		Host.Seconds(0.8f);
		Host.Tap(Scenes.Where("fuel"));
		Assert.Equal(2, game.FuelLevel);
	}

	[Fact]
	public void TractorBeamPurchaseRefreshesItsStarsAndPrice()
	{
		Shop(1000);
		Host.Tap(Scenes.Where("tracktorBeam"));
		Assert.Equal(1, Stars("tracktorBeam"));
		Assert.Equal("320$", Scenes.Text("tracktorBeamPrice"));
	}

	[Fact]
	public void ShopMusicPlaysChosenClipWhenSoundIsOn()
	{
		// The music type set after NewGame picks the clip, and with IsSound false the music stays
		// silent.
		NewGame().Music = GameManager.MusicType.EPIC;
		Scenes.Open("Shop");
		Host.Run(1);
		AudioSource music = Host.Find("Music").GetComponent<AudioSource>();
		Assert.Equal("epic", music.clip.name);
		Assert.True(music.isPlaying);
		NewGame().IsSound = false;
		Scenes.Open("Shop");
		Host.Run(1);
		Assert.False(Host.Find("Music").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void MaxAltitudeKeepsTheHighestUntilLaunch()
	{
		GameManager game = NewGame();
		// The setter keeps the highest value, so 300 then 120 leaves 300; LaunchRocket clears it
		// along with TempCash.
		game.MaxAltitude = 300;
		game.MaxAltitude = 120;
		Assert.Equal(300, game.MaxAltitude);
		game.TempCash = 40;
		game.LaunchRocket();
		Assert.Equal(new[] { 0, 0 }, new[] { game.MaxAltitude, game.TempCash });
	}

	[Fact]
	public void LoseGameBanksTheDayAndMovesOn()
	{
		GameManager game = NewGame();
		game.Cash = 10;
		game.MaxAltitude = 1234;
		game.TempCash = 50;
		// With integer division, 1234 / 10 = 123, plus 50 TempCash is 173, and added to the 10
		// already banked that gives 183; Day moves from 1 to 2.
		game.LoseGame();
		Assert.Equal(new[] { 183, 2 }, new[] { game.Cash, game.Day });
	}

	[Fact]
	public void StringsAreLocalizedWithEnglishFallback()
	{
		// French has its own text and German falls back to English, but an unknown key throws even
		// in English.
		Assert.Equal("CARBURANT", Strings.getKey(SystemLanguage.French, "Fuel"));
		Assert.Equal("FUEL", Strings.getKey(SystemLanguage.German, "Fuel"));
		Assert.Throws<KeyNotFoundException>(() => Strings.getKey(SystemLanguage.English, "Nothing"));
	}
}
