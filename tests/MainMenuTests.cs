/*
 * Starts the main menu and checks the ad and analytics lines it prints, the sound setting, the
 * exit dialog, the store-page buttons and the stored control type. Game.Start and Game.Run return
 * the printed log that the tests search.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void StartAsksForTheAdsStoresSoundPlaysMusicAndStartsAnalytics()
	{
		string printed = Game.Start();

		Assert.Contains("ads: load interstitial interstitial-on-start", printed);
		Assert.Contains("ads: load interstitial interstitial-on-exit", printed);
		// The banner is set up top-left and shown, then the start interstitial follows, in exactly
		// this order.
		Assert.Contains("ads: set up banner at TopLeft\nads: show banner\nads: show interstitial interstitial-on-start", printed);
		// Default −1 separates a stored 1 from a missing key.
		Assert.Equal(1, PlayerPrefs.GetInt("SoundValue", -1));
		Assert.True(Host.Find("MainMenuSound").GetComponent<AudioSource>().isPlaying);
		Assert.Contains("analytics: started\nanalytics: event Message", printed);
	}

	[Fact]
	public void WithANoAdsKeyNoAdIsAskedFor()
	{
		// A NoAds key suppresses every ad line, the exit ad on Escape included, even with value 0;
		// analytics still starts.
		string printed = Game.Start(("NoAds", 0)) + Game.Run("key Escape");

		Assert.DoesNotContain("ads:", printed);
		Assert.Contains("analytics: started", printed);
	}

	[Fact]
	public void EscapeAsksForTheExitAdAndShowsTheDialogNoHidesItYesQuits()
	{
		Game.Start();

		// No hides the dialog and leaves Engine.quit false; Yes sets it.
		Assert.Contains("ads: show interstitial interstitial-on-exit", Game.Run("key Escape"));
		Assert.True(Game.Shown("exitLayer"));
		Game.Run("click No");
		Assert.False(Game.Shown("exitLayer"));
		Assert.False(Engine.quit);
		Game.Run("key Escape", "click Yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MenuButtonsOpenTheStoreAddressesAndPlayGoesToTheGarage()
	{
		Game.Start();

		// Each store button opens a store page and plays the click sound.
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=Sample+Studio", Game.Run("click MoreApps"));
		Assert.True(Host.Find("click").GetComponent<AudioSource>().isPlaying);
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.traffic.police.chase.car.theft", Game.Run("click RateUs"));
		Game.Run("click Play");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Game.Shown("CarSelection"));
	}

	[Fact]
	public void WithSoundOffButtonsPlayNoClick()
	{
		// With SoundValue 0 neither clicks nor the menu music play.
		Game.Start(("SoundValue", 0));
		Game.Run("click MoreApps", "click Settings", "click controlTilt");

		Assert.False(Host.Find("click").GetComponent<AudioSource>().isPlaying);
		Assert.False(Host.Find("MainMenuSound").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ControlTypeButtonsStoreTheType()
	{
		Game.Start();

		// The type is stored as a string, and the last click wins.
		Game.Run("click controlTilt");
		Assert.Equal("Tilt", PlayerPrefs.GetString("MobileControlType"));
		Game.Run("click controlSteering");
		Assert.Equal("Steering", PlayerPrefs.GetString("MobileControlType"));
	}
}
