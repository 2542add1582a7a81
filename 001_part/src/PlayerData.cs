/*
 * Keeps the player's currency and car customisation in static fields mirrored into PlayerPrefs,
 * with per-car keys built by appending the car number, and for unlock flags an item number, to a
 * prefix. LoadCurrency reads the saved currency or, when the key is missing, calls ClearData,
 * which wipes all preferences and writes the starting values back. Unlock writes flag keys that
 * the CheckUnlock methods test only for existence, and the rim, colour and decal checks first
 * require the car's own unlock key.
 */
using UnityEngine;

public class PlayerData : MonoBehaviour
{
	/// <summary>
	/// Starting values applied by ClearData; the colour starts at 5 while the other values start at
	/// 1.
	/// </summary>
	private static int startingCurrency = 1;
	private static int startingCar = 1;
	private static int startingCarColor = 5;
	private static int startingCarRim = 1;
	private static int startingCarDecal = 1;
	public static int currency;
	public static int car;
	public static int carColor;
	public static int carRim;
	public static int carDecal;
	public static bool secondTruckCheck;
	public static bool thirdTruckCheck;

	public static void ClearData ()
	{

		// DeleteAll removes every PlayerPrefs key, including "SoundValue" and "NoAds" used by the
		// menu, and all unlock flags.
		PlayerPrefs.DeleteAll ();

		currency = startingCurrency;
		car = startingCar;
		carColor = startingCarColor;
		carRim = startingCarRim;
		carDecal = startingCarDecal;

		SaveCurrency ();
		SaveCar (car);
		// GetCar reads back the "CarType" just written by SaveCar, so with starting car 1 the keys
		// written are "CarColor1", "CarRim1" and "CarDecal1".
		SaveCarColor (carColor, GetCar ());
		SaveCarRim (carRim, GetCar ());	
		SaveCarDecal (carDecal, GetCar ());

		Debug.Log ("Player data has been reset.");
	}

	internal static void SaveCurrency ()
	{
		Debug.Log ("inside saveCurrency currency: " + currency);
		PlayerPrefs.SetInt ("Currency", currency);
	}

	internal static void SaveCar (int car)
	{
		PlayerData.car = car;
		PlayerPrefs.SetInt ("CarType", car);
	}

	/// <summary>
	/// Returns 0 when no car was ever saved, so the getters below then read keys ending in 0.
	/// </summary>
	internal static int GetCar ()
	{
		return PlayerPrefs.GetInt ("CarType", 0);
	}

	internal static int GetColor ()
	{
		// Example: with CarType 2 this reads "CarColor2", or 0 if that key is absent.
		return PlayerPrefs.GetInt ("CarColor" + GetCar (), 0);
	}

	internal static int GetRim ()
	{
		return PlayerPrefs.GetInt ("CarRim" + GetCar (), 0);
	}

	internal static int GetDecal ()
	{
		return PlayerPrefs.GetInt ("CarDecal" + GetCar (), 0);
	}

	internal static void SaveCarColor (int color, int car)
	{
		PlayerData.carColor = color;
		PlayerPrefs.SetInt ("CarColor" + car, color);
		Debug.Log ("setInt CarColor" + car + " value is: " + color);
	}

	/// <summary>
	/// Unlike SaveCarColor, the rim and decal saves leave the static fields unchanged.
	/// </summary>
	internal static void SaveCarRim (int rim, int car)
	{
		PlayerPrefs.SetInt ("CarRim" + car, rim);
		Debug.Log ("setInt CarRim" + car + " value is: " + rim);
	}

	internal static void SaveCarDecal (int decal, int car)
	{
		PlayerPrefs.SetInt ("CarDecal" + car, decal);
		Debug.Log ("setInt CarDecal" + car + " value is: " + decal);
	}

	internal static void AddCurrency (int amount)
	{
		Debug.Log ("amount: " + amount + " currency: " + currency);
		currency = currency + amount;
		SaveCurrency ();
	}

	internal static void DeductCurrency (int amount)
	{
		// The test is on the current balance, not on the amount: with currency 10 and amount 30
		// the result is -20, and at 0 or below nothing is subtracted, yet the value is saved
		// either way.
		if (currency > 0) {
			currency = currency - amount;
		}
		SaveCurrency ();
	}

	internal static void LoadCurrency ()
	{

		if (PlayerPrefs.HasKey ("Currency")) {
			currency = PlayerPrefs.GetInt ("Currency", currency);
		} else {
			ClearData ();
		}
	}

	internal static void Unlock (string res, int car, int name)
	{
		Debug.Log ("Unlocking: " + res + car + name);
		// Parts are concatenated without a separator: Unlock("CarRim", 1, 2) writes "CarRim12",
		// the same key CheckUnlockRim(1, 2) tests.
		PlayerPrefs.SetInt (res + car + name, 1);
	}

	internal static void Unlock (string res, int name)
	{
		Debug.Log ("Unlocking: " + res + name);
		PlayerPrefs.SetInt (res + name, 1);
	}

	/// <summary>
	/// Tests "CarType" plus the number, e.g. "CarType3", which is a different key from the plain
	/// "CarType" that SaveCar writes; Unlock("CarType", 3) would create it.
	/// </summary>
	internal static bool CheckUnlockCar (int name)
	{
		if (PlayerPrefs.HasKey ("CarType" + name)) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Only key existence counts; the stored value is ignored, so any value written under the key
	/// reads as unlocked.
	/// </summary>
	internal static bool CheckUnlockRim (int car, int name)
	{
		Debug.Log ("checking unlocked on CarRim" + (car) + name);
		if (CheckUnlockCar (car)) {
			if (PlayerPrefs.HasKey ("CarRim" + (car) + name)) {
				Debug.Log ("CarRim" + (car) + name + " is unlocked");
				return true;
			} else {
				Debug.Log ("CarRim" + (car) + name + " is locked");
				return false;
			}
		} else {
			return false;
		}
	}

	internal static bool CheckUnlockColor (int car, int name)
	{
		Debug.Log ("checking unlocked on CarColor" + car + name);
		if (CheckUnlockCar (car)) {
			if (PlayerPrefs.HasKey ("CarColor" + car + name)) {
				Debug.Log ("CarColor" + car + name + " is unlocked");
				return true;
			} else {
				Debug.Log ("CarColor" + car + name + " is locked");
				return false;
			}
		} else {
			Debug.Log ("Car is locked");
			return false;
		}
	}

	internal static bool CheckUnlockDecal (int car, int name)
	{
		if (CheckUnlockCar (car)) {
			if (PlayerPrefs.HasKey ("CarDecal" + car + name)) {
				Debug.Log ("CarDecal" + car + name + " is unlocked");
				return true;
			} else {
				Debug.Log ("CarDecal" + car + name + " is locked");
				return false;
			}
		} else {
			Debug.Log ("Car is locked");
			return false;
		}
	}
}
