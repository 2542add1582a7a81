/*
 * Sets up one gameplay scene and runs its screen-level flow. Start reads the saved car, color,
 * decal and rim choices from PlayerPrefs and PlayerData, turns on the matching car body, decal and
 * wheel objects, and then applies materials to objects it finds by tag. Update polls the static
 * Constants flags each frame. It shows the fail or complete layer, credits the level reward once
 * and refreshes the currency text. ButtonController handles the UI buttons, and each button's tag
 * picks whether to pause, resume, open the map, zoom the minimap, toggle the siren or load another
 * scene. Interstitial and banner calls are skipped whenever the NoAds key exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The index arithmetic throughout assumes saved choices start at 1, and the arrays must be sized
/// as noted on each field.
/// </summary>
public class GamePlayController : MonoBehaviour
{

	/// <summary>
	/// Update and ButtonController switch these overlay layers on. Only pauseLayer and
	/// worldMapLayer are ever switched off again here.
	/// </summary>
	public GameObject pauseLayer;
	public GameObject levelCompleteLayer;
	public GameObject levelFailLayer;
	public GameObject worldMapLayer;
	/// <summary>
	/// carBodies and carSirens are both indexed by ActiveCar minus one, so saved car 1..5 maps to
	/// entries 0..4 and each array needs five entries.
	/// </summary>
	public GameObject[] carBodies;
	public GameObject[] carSirens;
	/// <summary>
	/// Each decal array belongs to one car and needs at least three entries. Start toggles indices
	/// 0 to 2 of the active car's array only.
	/// </summary>
	public GameObject[] porcheDecals;
	public GameObject[] chevyDecals;
	public GameObject[] ferrariDecals;
	public GameObject[] lamboDecals;
	public GameObject[] audiDecals;
	/// <summary>
	/// These are wheel objects per position, and each array needs eight entries. GetRim 1..8 turns
	/// on that value minus one at all four positions.
	/// </summary>
	public GameObject[] FrontRight;
	public GameObject[] FrontLeft;
	public GameObject[] BackRight;
	public GameObject[] BackLeft;
	/// <summary>
	/// These are body materials per car, five each. GetColor 1..5 selects index 0..4.
	/// </summary>
	public Material[] porche;
	public Material[] chevy;
	public Material[] ferrari;
	public Material[] lambo;
	public Material[] audi;
	public GameObject redLight;
	public GameObject blueLight;
	public GameObject siren;
	public GameObject mainCamera;
	public GameObject Controls;
	public GameObject mapButtons;
	public Camera miniMapCamera;
	public AudioSource sirenSound;
	/// <summary>
	/// Holds the result of the last tag search for wheel objects; only Start assigns and reads it.
	/// </summary>
	GameObject[] wheelTemps;
	/// <summary>
	/// Eight wheel materials, indexed by the ActiveRim preference minus one.
	/// </summary>
	public Material[] wheels;
	public Text price;
	/// <summary>
	/// Lets the end-of-level interstitial play at most once per scene load. The fail and complete
	/// paths share this flag, so whichever runs first uses it up.
	/// </summary>
	bool adCheck = true;

	void Awake()
	{
		// Ad preloading is skipped entirely when the NoAds key exists, whatever value it holds.
		if(PlayerPrefs.HasKey("NoAds"))
		{
		}
		else
		{
		// Both interstitials are requested in Awake, which runs before Start, so they are already
		// loading when the pause handler or Update asks to show them.
		MoPubAds.loadAd(MoPubAds._interstitialOnPause);
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
		}
	}

	// Use this for initialization
	void Start()
	{
		if(PlayerPrefs.HasKey("NoAds"))
		{
		}
		else
		{
		// Clears a banner left visible by the game-over path before a restart reloaded the scene.
		MoPubAds.hideBanner();
		}

		// Constants fields are static and keep their values across scene loads. Clearing these
		// here stops a restart from seeing the previous run's completion, reward or siren state.
		Constants.levelFiveFirstCheck = false;
		Constants.levelFiveSecondCheck = false;
		Constants.isLevelComplete = false;
		Constants.rewardOnceCheck = false;
		Constants.isSirenPlaying = false;

		// ActiveCar defaults to 0 when unset. That value falls to the default branch, which
		// behaves exactly like car 1. The body must be activated before the carBody tag search,
		// because FindGameObjectWithTag only returns active objects.
		switch (PlayerPrefs.GetInt("ActiveCar", 0))
		{
			case 1:
				carBodies[0].SetActive(true);
				// Any color outside 1..5, including 0, uses index 4, the same as color 5.
				switch (PlayerData.GetColor())
				{
					case 1:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[0];
						break;
					case 2:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[1];
						break;
					case 3:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[2];
						break;
					case 4:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[3];
						break;
					case 5:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[4];
						break;
					default:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[4];
						break;
				}
				// Only the active car's three decals are touched, and any decal value outside 1..3
				// shows decal 0. Decal arrays of the other cars keep whatever state the scene gave
				// them.
				switch (PlayerData.GetDecal())
				{
					case 1:
						porcheDecals[0].SetActive(true);
						porcheDecals[1].SetActive(false);
						porcheDecals[2].SetActive(false);
						break;
					case 2:
						porcheDecals[0].SetActive(false);
						porcheDecals[1].SetActive(true);
						porcheDecals[2].SetActive(false);
						break;
					case 3:
						porcheDecals[0].SetActive(false);
						porcheDecals[1].SetActive(false);
						porcheDecals[2].SetActive(true);
						break;
					default:
						porcheDecals[0].SetActive(true);
						porcheDecals[1].SetActive(false);
						porcheDecals[2].SetActive(false);
						break;
				}
				break;
			case 2:
				carBodies[1].SetActive(true);

				switch (PlayerData.GetColor())
				{
					case 1:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = chevy[0];
						break;
					case 2:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = chevy[1];
						break;
					case 3:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = chevy[2];
						break;
					case 4:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = chevy[3];
						break;
					case 5:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = chevy[4];
						break;
					default:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = chevy[4];
						break;
				}
				switch (PlayerData.GetDecal())
				{
					case 1:
						chevyDecals[0].SetActive(true);
						chevyDecals[1].SetActive(false);
						chevyDecals[2].SetActive(false);
						break;
					case 2:
						chevyDecals[0].SetActive(false);
						chevyDecals[1].SetActive(true);
						chevyDecals[2].SetActive(false);
						break;
					case 3:
						chevyDecals[0].SetActive(false);
						chevyDecals[1].SetActive(false);
						chevyDecals[2].SetActive(true);
						break;
					default:
						chevyDecals[0].SetActive(true);
						chevyDecals[1].SetActive(false);
						chevyDecals[2].SetActive(false);
						break;
				}
				break;
			case 3:
				carBodies[2].SetActive(true);

				switch (PlayerData.GetColor())
				{
					case 1:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = ferrari[0];
						break;
					case 2:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = ferrari[1];
						break;
					case 3:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = ferrari[2];
						break;
					case 4:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = ferrari[3];
						break;
					case 5:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = ferrari[4];
						break;
					default:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = ferrari[4];
						break;
				}
				switch (PlayerData.GetDecal())
				{
					case 1:
						ferrariDecals[0].SetActive(true);
						ferrariDecals[1].SetActive(false);
						ferrariDecals[2].SetActive(false);
						break;
					case 2:
						ferrariDecals[0].SetActive(false);
						ferrariDecals[1].SetActive(true);
						ferrariDecals[2].SetActive(false);
						break;
					case 3:
						ferrariDecals[0].SetActive(false);
						ferrariDecals[1].SetActive(false);
						ferrariDecals[2].SetActive(true);
						break;
					default:
						ferrariDecals[0].SetActive(true);
						ferrariDecals[1].SetActive(false);
						ferrariDecals[2].SetActive(false);
						break;
				}
				break;
			case 4:
				carBodies[3].SetActive(true);

				switch (PlayerData.GetColor())
				{
					case 1:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = lambo[0];
						break;
					case 2:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = lambo[1];
						break;
					case 3:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = lambo[2];
						break;
					case 4:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = lambo[3];
						break;
					case 5:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = lambo[4];
						break;
					default:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = lambo[4];
						break;
				}
				switch (PlayerData.GetDecal())
				{
					case 1:
						lamboDecals[0].SetActive(true);
						lamboDecals[1].SetActive(false);
						lamboDecals[2].SetActive(false);
						break;
					case 2:
						lamboDecals[0].SetActive(false);
						lamboDecals[1].SetActive(true);
						lamboDecals[2].SetActive(false);
						break;
					case 3:
						lamboDecals[0].SetActive(false);
						lamboDecals[1].SetActive(false);
						lamboDecals[2].SetActive(true);
						break;
					default:
						lamboDecals[0].SetActive(true);
						lamboDecals[1].SetActive(false);
						lamboDecals[2].SetActive(false);
						break;
				}
				break;
			case 5:
				carBodies[4].SetActive(true);
				
				switch (PlayerData.GetColor())
				{
					case 1:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = audi[0];
						break;
					case 2:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = audi[1];
						break;
					case 3:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = audi[2];
						break;
					case 4:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = audi[3];
						break;
					case 5:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = audi[4];
						break;
					default:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = audi[4];
						break;
				}
				switch (PlayerData.GetDecal())
				{
					case 1:
						audiDecals[0].SetActive(true);
						audiDecals[1].SetActive(false);
						audiDecals[2].SetActive(false);
						break;
					case 2:
						audiDecals[0].SetActive(false);
						audiDecals[1].SetActive(true);
						audiDecals[2].SetActive(false);
						break;
					case 3:
						audiDecals[0].SetActive(false);
						audiDecals[1].SetActive(false);
						audiDecals[2].SetActive(true);
						break;
					default:
						audiDecals[0].SetActive(true);
						audiDecals[1].SetActive(false);
						audiDecals[2].SetActive(false);
						break;
				}
				break;
			default:
				carBodies[0].SetActive(true);
				switch (PlayerData.GetColor())
				{
					case 1:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[0];
						break;
					case 2:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[1];
						break;
					case 3:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[2];
						break;
					case 4:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[3];
						break;
					case 5:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[4];
						break;
					default:
						GameObject.FindGameObjectWithTag("carBody").GetComponent<MeshRenderer>().material = porche[4];
						break;
				}
				switch (PlayerData.GetDecal())
				{
					case 1:
						porcheDecals[0].SetActive(true);
						porcheDecals[1].SetActive(false);
						porcheDecals[2].SetActive(false);
						break;
					case 2:
						porcheDecals[0].SetActive(false);
						porcheDecals[1].SetActive(true);
						porcheDecals[2].SetActive(false);
						break;
					case 3:
						porcheDecals[0].SetActive(false);
						porcheDecals[1].SetActive(false);
						porcheDecals[2].SetActive(true);
						break;
					default:
						porcheDecals[0].SetActive(true);
						porcheDecals[1].SetActive(false);
						porcheDecals[2].SetActive(false);
						break;
				}
				break;
		}
		// This only turns objects on. Values outside 1..8 fall back to index 0, the same as rim 1.
		switch (PlayerData.GetRim())
		{
			case 1:
				FrontLeft[0].SetActive(true);
				FrontRight[0].SetActive(true);
				BackLeft[0].SetActive(true);
				BackRight[0].SetActive(true);
				break;
			case 2:
				FrontLeft[1].SetActive(true);
				FrontRight[1].SetActive(true);
				BackLeft[1].SetActive(true);
				BackRight[1].SetActive(true);
				break;
			case 3:
				FrontLeft[2].SetActive(true);
				FrontRight[2].SetActive(true);
				BackLeft[2].SetActive(true);
				BackRight[2].SetActive(true);
				break;
			case 4:
				FrontLeft[3].SetActive(true);
				FrontRight[3].SetActive(true);
				BackLeft[3].SetActive(true);
				BackRight[3].SetActive(true);
				break;
			case 5:
				FrontLeft[4].SetActive(true);
				FrontRight[4].SetActive(true);
				BackLeft[4].SetActive(true);
				BackRight[4].SetActive(true);
				break;
			case 6:
				FrontLeft[5].SetActive(true);
				FrontRight[5].SetActive(true);
				BackLeft[5].SetActive(true);
				BackRight[5].SetActive(true);
				break;
			case 7:
				FrontLeft[6].SetActive(true);
				FrontRight[6].SetActive(true);
				BackLeft[6].SetActive(true);
				BackRight[6].SetActive(true);
				break;
			case 8:
				FrontLeft[7].SetActive(true);
				FrontRight[7].SetActive(true);
				BackLeft[7].SetActive(true);
				BackRight[7].SetActive(true);
				break;
			default:
				FrontLeft[0].SetActive(true);
				FrontRight[0].SetActive(true);
				BackLeft[0].SetActive(true);
				BackRight[0].SetActive(true);
				break;
		}
		// timeScale is global and survives scene loads. Pause, map and game over all set it to 0,
		// so a scene loaded after any of them would otherwise start frozen.
		Time.timeScale = 1f;


		// Wheel materials come from the ActiveRim preference, which is a separate value from
		// PlayerData.GetRim above. This must run after the rim objects are activated, since
		// FindGameObjectsWithTag skips inactive objects. Every active object tagged wheels gets
		// the same material. For example, ActiveRim 3 gives wheels[2], while 0 or 9 gives
		// wheels[0].
		switch (PlayerPrefs.GetInt("ActiveRim", 1))
		{
			case 1:
				wheelTemps = GameObject.FindGameObjectsWithTag("wheels");
				for (int i = 0; i < wheelTemps.Length; i++)
				{
					wheelTemps[i].GetComponent<MeshRenderer>().material = wheels[0];

				}
				break;
			case 2:
				wheelTemps = GameObject.FindGameObjectsWithTag("wheels");
				for (int i = 0; i < wheelTemps.Length; i++)
				{
					wheelTemps[i].GetComponent<MeshRenderer>().material = wheels[1];

				}
				break;
			case 3:
				wheelTemps = GameObject.FindGameObjectsWithTag("wheels");
				for (int i = 0; i < wheelTemps.Length; i++)
				{
					wheelTemps[i].GetComponent<MeshRenderer>().material = wheels[2];

				}
				break;
			case 4:
				wheelTemps = GameObject.FindGameObjectsWithTag("wheels");
				for (int i = 0; i < wheelTemps.Length; i++)
				{
					wheelTemps[i].GetComponent<MeshRenderer>().material = wheels[3];

				}
				break;
			case 5:
				wheelTemps = GameObject.FindGameObjectsWithTag("wheels");
				for (int i = 0; i < wheelTemps.Length; i++)
				{
					wheelTemps[i].GetComponent<MeshRenderer>().material = wheels[4];

				}
				break;
			case 6:
				wheelTemps = GameObject.FindGameObjectsWithTag("wheels");
				for (int i = 0; i < wheelTemps.Length; i++)
				{
					wheelTemps[i].GetComponent<MeshRenderer>().material = wheels[5];

				}
				break;
			case 7:
				wheelTemps = GameObject.FindGameObjectsWithTag("wheels");
				for (int i = 0; i < wheelTemps.Length; i++)
				{
					wheelTemps[i].GetComponent<MeshRenderer>().material = wheels[6];

				}
				break;
			case 8:
				wheelTemps = GameObject.FindGameObjectsWithTag("wheels");
				for (int i = 0; i < wheelTemps.Length; i++)
				{
					wheelTemps[i].GetComponent<MeshRenderer>().material = wheels[7];

				}
				break;
			default:
				wheelTemps = GameObject.FindGameObjectsWithTag("wheels");
				for (int i = 0; i < wheelTemps.Length; i++)
				{
					wheelTemps[i].GetComponent<MeshRenderer>().material = wheels[0];

				}
				break;
		}

	}

	// Update is called once per frame
	void Update()
	{
		// This block runs every frame while the flag stays set, so the layer and timeScale are
		// reapplied each frame. adCheck limits the ad and banner to a single call.
		if (Constants.isGameOver)
		{
			levelFailLayer.SetActive(true);
			if(PlayerPrefs.HasKey("NoAds"))
			{
			}
			else
			{
				
			if(adCheck)
			{
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
			MoPubAds.showBanner();
			adCheck = false;
			}
			}
			
			// Freezing time does not stop Update itself, because Update is not scaled by
			// timeScale.
			Time.timeScale = 0f;
		}
		if (Constants.isLevelComplete)
		{
			levelCompleteLayer.SetActive(true);
			// rewardOnceCheck is cleared in Start and keeps the credit to one per scene load, even
			// though this block runs every frame.
			if(!Constants.rewardOnceCheck)
			{
				// This reads the same "level" key LevelController uses, but with default 0, which
				// matches no case. With 0, nothing is credited and the guard stays false. For
				// example, level 3 with Currency 100 stores 3511 and sets level-6 to 1.
				switch(PlayerPrefs.GetInt("level",0))
				{
				
					// Each case adds a fixed amount and sets one level-N key to 1. The key is
					// named per case: level 4 sets level-2 and level 5 sets level-3.
					case 1 :
					PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency",0) + 1173);
					Constants.rewardOnceCheck = true;
					PlayerPrefs.SetInt("level-4",1);
					break;
				
					case 2 :
					PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency",0) + 2292);
					Constants.rewardOnceCheck = true;
					PlayerPrefs.SetInt("level-5",1);
					break;

					case 3 :
					PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency",0) + 3411);
					Constants.rewardOnceCheck = true;
					PlayerPrefs.SetInt("level-6",1);
					break;

					case 4 :
					PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency",0) + 4530);
					Constants.rewardOnceCheck = true;
					PlayerPrefs.SetInt("level-2",1);
					break;

					case 5 :
					PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency",0) + 5649);
					Constants.rewardOnceCheck = true;
					PlayerPrefs.SetInt("level-3",1);
					break;

					case 6 :
					PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency",0) + 6768);
					Constants.rewardOnceCheck = true;
					PlayerPrefs.SetInt("level-7",1);
					break;

					case 7 :
					PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency",0) + 7887);
					Constants.rewardOnceCheck = true;
					PlayerPrefs.SetInt("level-8",1);
					break;

					// Level 8 credits currency but sets no level key.
					case 8 :
					PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency",0) + 9006);
					Constants.rewardOnceCheck = true;
					break;
				}
			}		
			
			// This is also reached every frame while the level is complete. Once adCheck is used
			// up, these calls stop. Unlike the fail path, this path hides the banner.
			if (PlayerPrefs.HasKey("NoAds"))
		{
		}
		else
		{
			
				if(adCheck)
				{
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
			MoPubAds.hideBanner();
			adCheck = false;
				}
		}
		}
		// The text is rebuilt every frame from the stored value, so a reward credited above shows
		// on the same frame. For example, Currency 2292 displays as "2292 SP".
		price.text = PlayerPrefs.GetInt("Currency",0).ToString()  + " SP";
		
	}

	/// <summary>
	/// One handler serves every gameplay button, and the button's tag picks the action. A tag that
	/// matches no branch does nothing.
	/// </summary>
	public void ButtonController(Button button)
	{
		// Tags are compared as exact, case-sensitive strings, so each button's tag must match the
		// literal here as written.
		if (button.tag == "Pause")
		{
			if(PlayerPrefs.HasKey("NoAds"))
		{
		}
		else
		{
			// The pause interstitial is shown on every pause; adCheck does not limit it.
			MoPubAds.showAd(MoPubAds._interstitialOnPause);
		}
			// The Resume branch undoes exactly these three steps.
			Time.timeScale = 0f;
			Controls.SetActive(false);
			pauseLayer.SetActive(true);
		}
		else if (button.tag == "MainMenu")
		{
			Application.LoadLevel("CarSelection");
		}
		else if (button.tag == "next")
		{
			Application.LoadLevel("LevelSelection");
		}
		else if (button.tag == "Restart")
		{
			Time.timeScale = 1f;
			// Reloads the current scene by index. Start then clears the static Constants flags for
			// the new run.
			Application.LoadLevel(Application.loadedLevel);
		}

		else if (button.tag == "Resume")
		{
			Time.timeScale = 1f;
			pauseLayer.SetActive(false);
			Controls.SetActive(true);
		}
		else if (button.tag == "zoomin")
		{
			Debug.Log("camera: " + miniMapCamera);
			// Zoom in steps down by 5 only while the size is at least 25. A size of 25 steps to 20
			// and then stops; starting from 27, it stops at 22.
			if (miniMapCamera.orthographicSize >= 25f)
			{
				miniMapCamera.orthographicSize -= 5f;
			}
		}
		else if (button.tag == "zoomout")
		{
			// Zoom out grows by 5 while the size is at most 125, so the largest size reached from
			// 125 is 130.
			if (miniMapCamera.orthographicSize <= 125f)
			{
				miniMapCamera.orthographicSize += 5f;
			}
		}
		else if (button.tag == "map")
		{
			// Opening the world map hides the controls, map buttons and minimap camera and freezes
			// time. closeMap below reverses each of these steps.
			Controls.SetActive(false);
			mapButtons.SetActive(false);
			miniMapCamera.gameObject.SetActive(false);
			worldMapLayer.SetActive(true);
			Time.timeScale = 0f;
		}
		else if(button.tag == "garage")
		{
			Application.LoadLevel("CarSelection");
		}

		else if (button.tag == "closeMap")
		{
			Time.timeScale = 1f;
			Controls.SetActive(true);
			mapButtons.SetActive(true);
			worldMapLayer.SetActive(false);
			miniMapCamera.gameObject.SetActive(true);
		}
		else if (button.tag == "siren")
		{
			// Constants.isSirenPlaying is static and is cleared in Start, so each load starts with
			// the siren off. carSirens uses the same ActiveCar mapping as carBodies.
			if (Constants.isSirenPlaying)
			{
				// Turning the siren off stops the audio, clears the flag and hides only the active
				// car's siren object. An ActiveCar outside 1..5 uses index 0.
				sirenSound.Stop();
				Constants.isSirenPlaying = false;
				switch (PlayerPrefs.GetInt("ActiveCar", 0))
				{
					case 1:
						carSirens[0].SetActive(false);
						break;
					case 2:
						carSirens[1].SetActive(false);
						break;
					case 3:
						carSirens[2].SetActive(false);
						break;
					case 4:
						carSirens[3].SetActive(false);
						break;
					case 5:
						carSirens[4].SetActive(false);
						break;
					default:
						carSirens[0].SetActive(false);
						break;
				}

			}
			else
			{
				// Turning the siren on sets the flag and shows the active car's siren object, so
				// the next press takes the branch above.
				sirenSound.Play();
				Constants.isSirenPlaying = true;
				switch (PlayerPrefs.GetInt("ActiveCar", 0))
				{
					case 1:
						carSirens[0].SetActive(true);
						break;
					case 2:
						carSirens[1].SetActive(true);
						break;
					case 3:
						carSirens[2].SetActive(true);
						break;
					case 4:
						carSirens[3].SetActive(true);
						break;
					case 5:
						carSirens[4].SetActive(true);
						break;
					default:
						carSirens[0].SetActive(true);
						break;
				}
			}
		}
		else if (button.tag == "Respawn")
		{
		}

	}
	/// <summary>
	/// Only waits for the given number of seconds and then ends; it does nothing after the wait.
	/// </summary>
	IEnumerator changeCarScene(float time)
	{
		yield return new WaitForSeconds(time);
	}
}
