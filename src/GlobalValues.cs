using UnityEngine;

// Records what the store sold in the PlayerPrefs that the game reads: "ads" = 1 removes ads, "Car0N" = 1 owns car N.
public static class GlobalValues {

	public static void setAdsPurchased () {
		PlayerPrefs.SetInt ("ads", 1);
	}
	public static void setCar1Purchased () {
		PlayerPrefs.SetInt ("Car01", 1);
	}
	public static void setCar2Purchased () {
		PlayerPrefs.SetInt ("Car02", 1);
	}
	public static void setCar3Purchased () {
		PlayerPrefs.SetInt ("Car03", 1);
	}
	public static void setCar4Purchased () {
		PlayerPrefs.SetInt ("Car04", 1);
	}
	public static void setCar5Purchased () {
		PlayerPrefs.SetInt ("Car05", 1);
	}
	public static void setCar6Purchased () {
		PlayerPrefs.SetInt ("Car06", 1);
	}
	public static void setCar7Purchased () {
		PlayerPrefs.SetInt ("Car07", 1);
	}
	public static void setCar8Purchased () {
		PlayerPrefs.SetInt ("Car08", 1);
	}
	public static void setCar9Purchased () {
		PlayerPrefs.SetInt ("Car09", 1);
	}
}
