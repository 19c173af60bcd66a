/*
 * Plays the game through as a player would and prints what each screen shows after each action. It
 * opens the title screen, then alternates shop and flight for up to ten days. Every wait goes
 * through Host.Seconds, which runs round(seconds / 0.02) frames, so 1.5 s is 75 frames and 4 s is
 * 200. The host loads a level the game asks for at the end of a frame, so Host.loaded names the
 * current screen after each wait. Main returns 1 if the win screen never comes.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's and the player's part: loads the scenes, taps, tilts, and prints what
/// each screen shows. Every number it prints comes from the game's scripts.
/// </summary>
public static class Program {

	/// <summary>
	/// Tap order in the shop. Each entry is also the name of the item's object, of its price label
	/// (with "Price" added) and of its star row (with "Stars" added).
	/// </summary>
	private static readonly string[] items = { "afterburner", "rocket", "fuel", "manEngines", "tracktorBeam" };

	public static int Main()
	{
		Scenes.Open("Title");
		Host.Seconds(1.5f);
		Console.WriteLine("== Title: " + Scenes.Text("NewGame") + ", sound button: " + Texture("SoundButton"));
		Host.Tap(Scenes.Where("SoundButton"));
		Console.WriteLine("tap sound: " + Texture("SoundButton") + ", saved " + PlayerPrefs.GetString("sound", "on"));
		Host.Tap(Scenes.Where("SoundButton"));
		Console.WriteLine("tap sound: " + Texture("SoundButton") + ", saved " + PlayerPrefs.GetString("sound", "on"));
		Host.Tap(Scenes.Where("NewGame"));
		Console.WriteLine("tap " + Scenes.Text("NewGame") + ": " + (Host.Find("Loading").activeSelf ? Scenes.Text("Loading") : "-"));

		// A day that ends in the summary goes round again. A flight that leads to the win screen
		// ends the loop early.
		for(int day = 1; day <= 10 && Host.loaded != "WinScreen"; day++)
		{
			Shop();
			Fly(day == 1);
			if(Host.loaded == "Summary")
				Console.WriteLine("== Summary: " + Scenes.Text("TotalScore"));
		}
		if(Host.loaded != "WinScreen")
			return 1;

		// One frame lets the win screen's behaviours run Start before they are read.
		Host.Run(1);
		Console.WriteLine("== Win screen: day " + Scenes.Text("Days") + ", hero " + Host.Find("Hero").renderer.material.name);
		Host.Tap(Scenes.Where("Share"));
		byte[] png = FacebookUnityPlugin.photo;
		// Width and height are the big-endian words at bytes 16 to 23. They come after the 8-byte
		// signature and the IHDR chunk's 4-byte length and 4-byte type.
		Console.WriteLine("tap share: posted a PNG of " + (png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]) + " x "
			+ (png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]) + ", " + png.Length + " bytes; button shown: " + Host.Find("Share").activeSelf);
		return 0;
	}

	private static void Shop()
	{
		Scenes.Open("Shop");
		Host.Seconds(1);
		Console.WriteLine("== Shop, day " + Scenes.Text("Day") + ", cash " + Scenes.Text("Cash") + ", music: " + Host.Find("Music").GetComponent<AudioSource>().clip.name + (Sound("Music") ? " playing" : " off"));
		foreach(string item in items)
		{
			// If the cash text still matches this one 40 frames after the tap, the purchase is
			// printed as refused.
			string cash = Scenes.Text("Cash");
			Host.Tap(Scenes.Where(item));
			Host.Seconds(0.8f);
			Console.WriteLine("tap " + item + ": " + (cash == Scenes.Text("Cash") ? "refused" : "bought") + ", cash " + Scenes.Text("Cash"));
		}
		// Counts full stars as '*' padded with '-' to four places, so two full stars print "**--".
		// Only rocket and afterburner have a renderer, so only those two print a look.
		foreach(string item in items)
			Console.WriteLine("  " + item.PadRight(13) + new string('*', Host.Find(item + "Stars").transform.GetComponentsInChildren<MeshRenderer>().Count(r => r.material.name == "StarFull")).PadRight(4, '-')
				+ "  next " + Scenes.Text(item + "Price") + (Host.Find(item).renderer != null ? ", looks " + Host.Find(item).renderer.material.name : ""));
	}

	private static void Fly(bool pause)
	{
		Scenes.Open("Flight");
		Host.Run(1);
		Console.WriteLine("== Flight: " + Bar());
		Host.Tap(Scenes.Where("StartButton"));
		Host.tilt = new Vector3(0.3f, 0, 0);
		Console.WriteLine("tap start: engine sound " + Sound("Rocket") + ", flame " + Host.Find("flame").GetComponent<ParticleSystem>().isPlaying);
		Host.Seconds(3.5f);
		Host.Tap(new Rect(100, 600, 10, 10));
		Console.WriteLine("tap: afterburner " + Host.Find("afterburner_L").GetComponent<ParticleSystem>().isPlaying);
		if(pause)
		{
			Host.Send(Host.Find("Resume"), "OnApplicationPause", true);
			// With time scale 0, Host.Run adds 0.02 × 0 per frame, so an unchanged
			// timeSinceLevelLoad shows that time stopped.
			float time = Time.timeSinceLevelLoad;
			Host.Seconds(1);
			Console.WriteLine("app paused: time " + (Time.timeSinceLevelLoad == time ? "stopped" : "runs") + ", engine sound " + Sound("Rocket"));
			Host.Tap(Scenes.Where("Resume"));
			Console.WriteLine("tap " + Scenes.Text("Resume") + ": time scale " + Time.timeScale + ", engine sound " + Sound("Rocket"));
		}
		// Takes at most 100 readings, 4 s apart. The loop ends as soon as the flight hands over to
		// another level.
		for(int i = 0; i < 100 && Host.loaded == "Flight"; i++)
		{
			Console.WriteLine(string.Format("t {0,5:0.0}s  height {1,6:0}  speed {2,6:0.0}  max altitude {3,5}  cash {4,4}  {5}",
				Time.timeSinceLevelLoad, Host.Find("Rocket").transform.position.y, Host.Find("Rocket").rigidbody.velocity.y,
				GameManager.Instance.MaxAltitude, GameManager.Instance.TempCash, Bar()));
			Host.Seconds(4);
		}
	}

	/// <summary>
	/// The fuel bar as OnGUI drew it.
	/// </summary>
	private static string Bar()
	{
		// Uses the first drawn entry's width and colour and the second entry's text, so it relies
		// on the order OnGUI draws in. A red channel of exactly 1 prints red; any other value
		// prints blue.
		GUI.Drawn[] drawn = GUI.drawn.ToArray();
		if(drawn.Length == 0)
			return "no fuel bar";
		return drawn[1].text + " " + drawn[0].position.width + "px " + (drawn[0].color.r == 1 ? "red" : "blue");
	}

	private static bool Sound(string name)
	{
		return Host.Find(name).GetComponent<AudioSource>().isPlaying;
	}

	private static string Texture(string name)
	{
		return Host.Find(name).GetComponent<GUITexture>().texture.name;
	}
}
