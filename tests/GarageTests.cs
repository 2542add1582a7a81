/*
 * Runs the garage scene from a first run and checks car switching, buying, and the paint, rim and
 * decal panels. Each panel first previews an item on the car, then buys it from PlayerPrefs
 * "Currency", selects it into an "Active" key, or takes the preview back to the stored choice.
 * Tests set Currency directly before a purchase so that prices can be read off the balance left.
 * Leaving for level selection copies the current car's stored choices into the Active keys.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests
{
	/// <summary>
	/// Same number-to-name order as the gameplay tests: car n is cars[n - 1].
	/// </summary>
	static readonly string[] cars = { "porche", "chevy", "ferrari", "lambo", "audi" };

	/// <summary>
	/// A fresh start then Play, so every test begins in scene 1 on a first run.
	/// </summary>
	static void EnterGarage()
	{
		Game.Start();
		Game.Run("click Play");
	}

	/// <summary>
	/// Passes only when exactly the given car's object is shown and the other four are hidden.
	/// </summary>
	static void AssertCarShownAlone(int car)
	{
		for (int other = 1; other <= 5; other++)
		{
			Assert.Equal(other == car, Game.Shown(cars[other - 1]));
		}
	}

	[Fact]
	public void AFirstRunSeedsTheStartingValuesAndShowsCarOne()
	{
		EnterGarage();

		// A first run seeds balance 1, car 1, and colour 5, rim 1 and decal 1 for it, all
		// unlocked.
		Assert.Equal(1, PlayerPrefs.GetInt("Currency"));
		Assert.Equal(1, PlayerPrefs.GetInt("CarType"));
		Assert.Equal(5, PlayerPrefs.GetInt("CarColor1"));
		Assert.Equal(1, PlayerPrefs.GetInt("CarRim1"));
		Assert.Equal(1, PlayerPrefs.GetInt("CarDecal1"));
		Assert.True(PlayerData.CheckUnlockColor(1, 5) && PlayerData.CheckUnlockRim(1, 1) && PlayerData.CheckUnlockDecal(1, 1));
		// The garage shows the bare number, without the " SP" that gameplay adds.
		Assert.Equal("1", Game.Text("SP"));
		AssertCarShownAlone(1);
		// Colour 5 is the black material.
		Assert.Equal("porche black", Game.Material("porche body"));
		Assert.True(Game.Shown("porche decal 1"));
		Assert.False(Game.Shown("porche decal 2") || Game.Shown("porche decal 3"));
		Assert.Equal("rim 1", Game.Material("porche FrontLeft"));
		// Car 1 is first, so prev is hidden.
		Assert.False(Game.Shown("prev"));
		Assert.True(Game.Shown("next") && Game.Shown("levels") && Game.Shown("custompanel"));
	}

	[Fact]
	public void NextShowsTheFollowingCarHalfASecondLaterAndPrevGoesBack()
	{
		EnterGarage();

		Game.Run("click next");
		// Next disables the camera follow during the switch; the shown car changes at 0.5 s, not
		// before.
		Assert.False(Host.Find("cameraRig").GetComponent<SmoothFollowOld>().enabled);
		Game.Run("wait 0.4");
		AssertCarShownAlone(1);
		Game.Run("wait 0.1");
		AssertCarShownAlone(2);
		// Car 2 is locked at 3000, and the custom panel and levels stay hidden until it is bought.
		Assert.True(Game.Shown("lockImage") && Game.Shown("buyVehicle") && Game.Shown("prev"));
		Assert.Equal("3000 SP", Game.Text("price"));
		Assert.False(Game.Shown("custompanel") || Game.Shown("levels"));

		// Three more steps reach car 5, the last, where next hides.
		Game.Run("click next", "wait 0.5", "click next", "wait 0.5", "click next", "wait 0.5");
		AssertCarShownAlone(5);
		Assert.False(Game.Shown("next"));
		Game.Run("click prev", "wait 0.5");
		AssertCarShownAlone(4);
		Assert.True(Game.Shown("next"));
	}

	[Fact]
	public void BuyingACarTakesItsPriceOrOpensTheNotEnoughPanelAndTheStore()
	{
		EnterGarage();
		Game.Run("click next", "wait 0.5", "click buyVehicle");

		// A balance of 1 is short of 3000, so the not-enough panel opens and the car stays locked.
		Assert.True(Game.Shown("notEnoughPanel"));
		Assert.False(PlayerData.CheckUnlockCar(2));
		Game.Run("click closeNotEnoughPanel");
		Assert.False(Game.Shown("notEnoughPanel"));
		// Store replaces the not-enough panel; pack2 and closeStorePanel both close the store.
		Game.Run("click buyVehicle", "click store");
		Assert.True(Game.Shown("storePanel"));
		Assert.False(Game.Shown("notEnoughPanel"));
		Game.Run("click pack2");
		Assert.False(Game.Shown("storePanel"));
		Game.Run("click buyVehicle", "click store", "click closeStorePanel");
		Assert.False(Game.Shown("storePanel"));

		// 5000 − 3000 leaves 2000, and buying brings back the custom panel and levels.
		PlayerPrefs.SetInt("Currency", 5000);
		Game.Run("click buyVehicle");
		Assert.True(PlayerData.CheckUnlockCar(2));
		Assert.Equal("2000", Game.Text("SP"));
		Assert.False(Game.Shown("lockImage") || Game.Shown("buyVehicle"));
		Assert.True(Game.Shown("custompanel") && Game.Shown("levels"));
	}

	[Fact]
	public void PaintShowsEachColourWithItsPriceAndIsBoughtSelectedOrTakenBack()
	{
		EnterGarage();
		Game.Run("click color");
		// The colour panel replaces the main panel and disables the colour button while open; the
		// current colour shows as selected.
		Assert.True(Game.Shown("colorPanel") && Game.Shown("colorSelected"));
		Assert.False(Game.Shown("mainPanel") || Game.Shown("selectColor"));
		Assert.False(Host.Find("color").GetComponent<Button>().interactable);

		// A click previews the colour on the body before buying; locked red costs 550.
		Game.Run("click red");
		Assert.Equal("porche red", Game.Material("porche body"));
		Assert.Equal("550 SP", Game.Text("colorPrice"));
		Assert.True(Game.Shown("buyColor") && Game.Shown("ColorLockImage"));
		Assert.False(Game.Shown("selectColor") || Game.Shown("colorSelected"));
		// Back reverts to the stored black and re-enables the button.
		Game.Run("click backSelect");
		Assert.Equal("porche black", Game.Material("porche body"));
		Assert.True(Game.Shown("mainPanel"));
		Assert.True(Host.Find("color").GetComponent<Button>().interactable);

		PlayerPrefs.SetInt("Currency", 1000);
		Game.Run("click color", "click yellow", "click buyColor");
		// Yellow also costs 550: 1000 leaves 450, and yellow is colour 3.
		Assert.Equal(450, PlayerPrefs.GetInt("Currency"));
		Assert.True(PlayerData.CheckUnlockColor(1, 3));
		Assert.True(Game.Shown("selectColor"));
		Assert.False(Game.Shown("buyColor") || Game.Shown("ColorLockImage"));
		Game.Run("click black");
		// Black is already the car's colour, so it shows selected rather than select or buy.
		Assert.True(Game.Shown("colorSelected"));
		Assert.False(Game.Shown("selectColor") || Game.Shown("buyColor"));
		Game.Run("click yellow", "click selectColor");
		// Select stores ActiveColor 3, paints the car and returns to the main panel.
		Assert.Equal(3, PlayerPrefs.GetInt("ActiveColor"));
		Assert.Equal("porche yellow", Game.Material("porche body"));
		Assert.True(Game.Shown("mainPanel") && Game.Shown("backMain"));
		Assert.False(Game.Shown("colorPanel"));
		Game.Run("click color", "click red", "click backSelect");
		// A preview taken back now falls back to yellow, the newly stored colour.
		Assert.Equal("porche yellow", Game.Material("porche body"));
	}

	[Fact]
	public void RimsTurnTheCameraToTheWheelAndAreBoughtSelectedOrTakenBack()
	{
		EnterGarage();
		// The rig reaches wheelTarget within 0.5 s.
		Game.Run("click wheels", "wait 0.5");
		Assert.True(Game.Near(Game.Position("wheelTarget"), Game.Position("cameraRig")));
		Assert.True(Game.Shown("rimPanel") && Game.Shown("wheelSelected"));
		Assert.False(Host.Find("wheels").GetComponent<Button>().interactable);

		Game.Run("click nextRim");
		// nextRim steps rim 1 to rim 2 on every wheel; rim 2 is locked at 600.
		Assert.Equal("rim 2", Game.Material("porche BackRight"));
		Assert.Equal("600 SP", Game.Text("wheelPrice"));
		Assert.True(Game.Shown("buyRim") && Game.Shown("wheelLockImage") && Game.Shown("wheelPriceImage"));
		Assert.False(Game.Shown("wheelSelected"));
		Game.Run("click prevRim");
		Assert.Equal("rim 1", Game.Material("porche BackRight"));
		// Rim 1 is owned, so it shows selected with no price.
		Assert.True(Game.Shown("wheelSelected"));
		Assert.False(Game.Shown("selectRim") || Game.Shown("wheelPriceImage"));
		// Rim buttons jump straight to a rim.
		Game.Run("click rim6");
		Assert.Equal("rim 6", Game.Material("porche FrontLeft"));
		Assert.True(Game.Shown("buyRim"));
		Game.Run("click backRim");
		Assert.Equal("rim 1", Game.Material("porche FrontLeft"));
		// Back restores rim 1, the follow camera and the wheels button.
		Assert.True(Host.Find("cameraRig").GetComponent<SmoothFollowOld>().enabled);
		Assert.True(Host.Find("wheels").GetComponent<Button>().interactable);

		PlayerPrefs.SetInt("Currency", 1000);
		Game.Run("click wheels", "click rim3", "click buyRim");
		// Rim 3 costs 600: 1000 leaves 400.
		Assert.Equal(400, PlayerPrefs.GetInt("Currency"));
		Assert.True(PlayerData.CheckUnlockRim(1, 3));
		Assert.True(Game.Shown("selectRim"));
		Game.Run("click rim1");
		Assert.True(Game.Shown("wheelSelected"));
		Assert.False(Game.Shown("selectRim"));
		Game.Run("click rim3", "click selectRim");
		Assert.Equal(3, PlayerPrefs.GetInt("ActiveRim"));
		Assert.Equal("rim 3", Game.Material("porche FrontLeft"));
		Assert.False(Game.Shown("rimPanel"));
		Game.Run("click wheels", "click rim6", "click backRim");
		Assert.Equal("rim 3", Game.Material("porche FrontLeft"));
	}

	[Fact]
	public void DecalsShowOneAtATimeAndAreBoughtSelectedOrTakenBack()
	{
		EnterGarage();
		Game.Run("click decals", "wait 1");
		// Within 1 s the rig reaches changeCarTarget; a normalised dot product above 0.99 means it
		// faces decalTarget within about 8 degrees.
		Assert.True(Game.Near(Game.Position("changeCarTarget"), Game.Position("cameraRig")));
		Transform rig = Host.Find("cameraRig").transform;
		Vector3 facing = rig.forward;
		Vector3 toTarget = Host.Find("decalTarget").transform.position - rig.position;
		Assert.True((facing.x * toTarget.x + facing.y * toTarget.y + facing.z * toTarget.z) / toTarget.magnitude > 0.99f);
		Assert.True(Game.Shown("decalSelected"));

		Game.Run("click deca_2");
		// Only one decal object shows at a time; decal 2 costs 500.
		Assert.True(Game.Shown("porche decal 2"));
		Assert.False(Game.Shown("porche decal 1") || Game.Shown("porche decal 3"));
		Assert.Equal("500 SP", Game.Text("decalPrice"));
		Assert.True(Game.Shown("buyDecal") && Game.Shown("DecalLockImage"));
		Game.Run("click backDecal");
		Assert.True(Game.Shown("porche decal 1"));
		Assert.False(Game.Shown("porche decal 2"));
		Assert.True(Host.Find("decals").GetComponent<Button>().interactable);

		PlayerPrefs.SetInt("Currency", 1000);
		Game.Run("click decals", "click deca_3", "click buyDecal");
		// Decal 3 also costs 500: 1000 leaves 500.
		Assert.Equal(500, PlayerPrefs.GetInt("Currency"));
		Assert.True(PlayerData.CheckUnlockDecal(1, 3));
		Game.Run("click deca_1");
		Assert.True(Game.Shown("decalSelected"));
		Assert.False(Game.Shown("selectDecal"));
		Game.Run("click deca_3", "click selectDecal");
		Assert.Equal(3, PlayerPrefs.GetInt("ActiveDecal"));
		Assert.True(Game.Shown("porche decal 3"));
		Assert.False(Game.Shown("decalPanel"));
		Game.Run("click decals", "click deca_2", "click backDecal");
		Assert.True(Game.Shown("porche decal 3"));
	}

	[Fact]
	public void LevelsStoresTheActiveChoicesBackMainAndEscapeGoToTheMenu()
	{
		EnterGarage();
		// Set after entering, these prefs show the Active keys are copied when levels is clicked.
		PlayerPrefs.SetInt("CarColor1", 2);
		PlayerPrefs.SetInt("CarRim1", 4);
		PlayerPrefs.SetInt("CarDecal1", 3);
		Game.Run("click levels");

		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("ActiveCar"));
		Assert.Equal(2, PlayerPrefs.GetInt("ActiveColor"));
		Assert.Equal(4, PlayerPrefs.GetInt("ActiveRim"));
		Assert.Equal(3, PlayerPrefs.GetInt("ActiveDecal"));
		// Back returns from selection to the garage, backMain to the menu, and Escape in the
		// garage also goes to the menu.
		Game.Run("click back");
		Assert.Equal(1, Application.loadedLevel);
		Game.Run("click backMain");
		Assert.Equal(0, Application.loadedLevel);
		Game.Run("click Play", "key Escape");
		Assert.Equal(0, Application.loadedLevel);
	}
}
