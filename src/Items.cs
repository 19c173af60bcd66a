/*
 * Price tables and FUEL_CAP values keyed by upgrade level, read by the upgrade classes' getPrice
 * switches. The fields are static but not const, so code can change them at run time.
 */
using UnityEngine;

public static class Items {
	/// <summary>
	/// The FUEL_CAP entries run from level 0 to 4, while the prices below run from level 1 to 4,
	/// each being the cost of reaching that level; moving from fuel level 2 to 3 costs
	/// FUEL_LEVEL_3, 260.
	/// </summary>
	public static int FUEL_CAP_LEVEL_0 = 100;
	public static int FUEL_CAP_LEVEL_1 = 130;
	public static int FUEL_CAP_LEVEL_2 = 160;
	public static int FUEL_CAP_LEVEL_3 = 210;
	public static int FUEL_CAP_LEVEL_4 = 250;

	public static int ROCKET_LEVEL_1 = 200;
	public static int ROCKET_LEVEL_2 = 250;
	public static int ROCKET_LEVEL_3 = 300;
	public static int ROCKET_LEVEL_4 = 350;

	public static int AFTERBURNERS_LEVEL_1 = 150;
	public static int AFTERBURNERS_LEVEL_2 = 200;
	public static int AFTERBURNERS_LEVEL_3 = 250;
	public static int AFTERBURNERS_LEVEL_4 = 300;

	public static int FUEL_LEVEL_1 = 160;
	public static int FUEL_LEVEL_2 = 210;
	public static int FUEL_LEVEL_3 = 260;
	public static int FUEL_LEVEL_4 = 370;

	public static int TRACKTORBEAM_LEVEL_1 = 300;
	public static int TRACKTORBEAM_LEVEL_2 = 320;
	public static int TRACKTORBEAM_LEVEL_3 = 350;
	public static int TRACKTORBEAM_LEVEL_4 = 400;

	public static int MAN_ENGINES_LEVEL_1 = 150;
	public static int MAN_ENGINES_LEVEL_2 = 170;
	public static int MAN_ENGINES_LEVEL_3 = 200;
	public static int MAN_ENGINES_LEVEL_4 = 250;

}
