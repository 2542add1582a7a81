/*
 * Drives the main menu: unless the "NoAds" preference key exists, Awake preloads two interstitial
 * ads and Start then shows a banner and the start interstitial, so loading comes before showing.
 * Start also seeds the "SoundValue" preference to 1 when it is absent, and each button handler
 * reads that value to decide whether to play the click sound. Escape opens the exit confirmation
 * layer, whose Yes and No buttons go through MenuButtonHandler by tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour
{
	public GameObject exitLayer;
	public GameObject click;
	public AudioSource btnClick, MainMenuSound;
	public GameObject MainMenuSoundObj;

	// Use this for initialization
	void Awake ()
	{
		// Only the presence of the key matters here; its stored value is never read.
		if (PlayerPrefs.HasKey ("NoAds")) {

		} else {
			MoPubAds.loadAd (MoPubAds._interstitialOnStartId);
			MoPubAds.loadAd (MoPubAds._interstitialOnExit);
		}
	}

	void Start ()
	{
		if (PlayerPrefs.HasKey ("NoAds")) {

		} else {
			MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
			MoPubAds.showBanner ();
			MoPubAds.showAd (MoPubAds._interstitialOnStartId);
		}
		// Writing 1 before the reads below means a first launch has sound on; a stored 0 keeps the
		// menu silent.
		if (!PlayerPrefs.HasKey ("SoundValue")) {
			PlayerPrefs.SetInt ("SoundValue", 1);
		}
		if (PlayerPrefs.GetInt ("SoundValue") == 1) {
			MainMenuSound.Play ();
		} else {
		}
		if (PlayerPrefs.GetInt ("SoundValue") == 0) {
			
		} else if (PlayerPrefs.GetInt ("SoundValue") == 1) {
			
			MainMenuSound.Play ();

		}
		// Time.timeScale persists across scene loads, so it is set back to normal here in case an
		// earlier scene changed it.
		Time.timeScale = 1.0F;

		// Analytics is initialised before the first event is logged.
		AGameUtils.initAnalytics();
		AGameUtils.LogAnalyticEvent("Message");
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (PlayerPrefs.HasKey ("NoAds")) {

			} else {
				MoPubAds.showAd (MoPubAds._interstitialOnExit);
			}
			// Each Escape press shows the exit interstitial again; the layer stays active until
			// the No button hides it.
			exitLayer.SetActive (true);
		}
	}

	/// <summary>
	/// Persists the type string exactly as passed, with no check on its value.
	/// </summary>
	public void SetMobileControlType (string type)
	{
		if (PlayerPrefs.GetInt ("SoundValue") == 1) {

			click.SetActive (true);
			btnClick.Play ();
		}
		Debug.Log ("Mobile control set to : " + type);
		PlayerPrefs.SetString ("MobileControlType", type);
	}

	/// <summary>
	/// Dispatches on the button's tag; a tag not listed here does nothing, not even the click
	/// sound, and Settings and CloseSettings only play the click.
	/// </summary>
	public void MenuButtonHandler (Button menuButton)
	{
		if (menuButton.tag == "MoreApps") {

			if (PlayerPrefs.GetInt ("SoundValue") == 1) {
				
				click.SetActive (true);
				btnClick.Play ();
			}
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");


		} else if (menuButton.tag == "RateUs") {
			
			if (PlayerPrefs.GetInt ("SoundValue") == 1) {
				
				click.SetActive (true);
				btnClick.Play ();
			}
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.traffic.police.chase.car.theft");
		} else if (menuButton.tag == "Play") {
			if (PlayerPrefs.GetInt ("SoundValue") == 1) {
				
				click.SetActive (true);
				btnClick.Play ();
			}
			// LoadLevel loads by scene name, so "CarSelection" must be in the build's scene list.
			Application.LoadLevel ("CarSelection");
		} else if (menuButton.tag == "Yes") {
			if (PlayerPrefs.GetInt ("SoundValue") == 1) {
				
				click.SetActive (true);
				btnClick.Play ();
			}
			Application.Quit ();

		} else if (menuButton.tag == "No") {
			if (PlayerPrefs.GetInt ("SoundValue") == 1) {

				click.SetActive (true);
				btnClick.Play ();
			}
			exitLayer.SetActive (false);
		} else if (menuButton.tag == "Settings") {
			if (PlayerPrefs.GetInt ("SoundValue") == 1) {
				
				click.SetActive (true);
				btnClick.Play ();
			}
		} else if (menuButton.tag == "CloseSettings") {
			if (PlayerPrefs.GetInt ("SoundValue") == 1) {
				
				click.SetActive (true);
				btnClick.Play ();
			}
		}

	}
}
