/*
 * Plays timed camera cut-scenes when the player enters a trigger collider: the trigger object's
 * own tag ("arrest", "chase" or "final") selects which fade sequence Invoke starts after three
 * seconds. Each sequence dims the screen with iTween, waits in a coroutine, swaps the active
 * cameras and toggles scene objects, and some chain a second coroutine that restores the main
 * camera and the player's controls. While the player stays inside, Update writes the elapsed
 * seconds to the label and hides the controls and map buttons at three seconds; leaving cancels
 * pending Invokes and resets the count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SceneTransition : MonoBehaviour
{

	public GameObject userControls;
	public GameObject arrestScene;
	public GameObject cameraToVanish;
	public GameObject cameraToAppear;
	public GameObject mapButtons;
	public GameObject firstDestination;
	public GameObject humvee;
	public GameObject redDestination;
	public GameObject firstTarget;
	/// <summary>
	/// Seconds since the player entered; it grows only while triggerCheck is set and Update resets
	/// it to 0 otherwise.
	/// </summary>
	float time;
	float TimerForMinutes;
	float TimerForSeconds;
	public Text text;
	bool triggerCheck;
	int typeOfTrigger;

	// Update is called once per frame
	void Update ()
	{
		if (triggerCheck) {
			time += Time.deltaTime;
			// Minutes are computed but the label shows only whole seconds, e.g. time 2.7 gives
			// Floor 2 and the text "02:00".
			TimerForMinutes = Mathf.Floor (time / 60);
			TimerForSeconds = Mathf.Floor (time % 60);

			Debug.Log ("less than 10, TimerForSeconds: " + TimerForSeconds);
			text.text = TimerForSeconds.ToString ("00") + ":00";
			// Floor gives whole values, so the first frame at or past 3 seconds matches; clearing
			// triggerCheck makes the next Update reset time to 0, so this branch runs once per
			// entry, about when the Invoke fires.
			if (TimerForSeconds == 3) {
				userControls.SetActive (false);
				mapButtons.SetActive (false);
				triggerCheck = false;
				TimerForSeconds = 0;
			} else {
			}
		} else {
			time = 0;
		}
	}

	void OnTriggerEnter (Collider other)
	{
		Debug.Log ("inside LevelOneController OnTriggerEnter, other is: " + other.gameObject.tag + " gameObject is: " + gameObject.tag);
		// Both this object's tag and the entering collider's tag are checked; any other
		// combination does nothing.
		if (gameObject.tag == "arrest" && other.gameObject.tag == "Player") {
			triggerCheck = true;
			Invoke ("FadeToArrestCamera", 3);

		} else if (gameObject.tag == "final" && other.gameObject.tag == "Player") {
			triggerCheck = true;

			Invoke ("Home_FadeToCamera", 3);
		}
		else if (gameObject.tag == "chase" && other.gameObject.tag == "Player") {
			triggerCheck = true;
			Invoke ("Chase_FadeToArrestCamera", 3);
		} else {
		}
	}

	void OnTriggerExit (Collider other)
	{
		// Only the player leaving resets the timer and cancels pending fades; coroutines already
		// started keep running.
		if (other.gameObject.tag != "Player")
			return;
		triggerCheck = false;
		// With no argument, CancelInvoke cancels every pending Invoke on this component, so
		// leaving within three seconds stops the fade from starting.
		CancelInvoke ();
	}

	void FadeToArrestCamera ()
	{
		Debug.Log ("inside FadeToCamera");
		// CameraFadeAdd creates the overlay that CameraFadeTo then animates, here to 0.4 over 2
		// seconds, matching the 2 second wait given to the coroutine.
		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", 0.4f, "time", 2f));
		// Arrest timeline: 3 s delay, 2 s dim, camera swap and fade back over 1 s, then 4 s later
		// FadeToMainCamera restores the main view and controls.
		StartCoroutine (FadeToCar (2f));
	}

	IEnumerator FadeToCar (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar");
		cameraToVanish.SetActive (false);
		cameraToAppear.SetActive (true);
		iTween.CameraFadeTo (iTween.Hash ("amount", 0f, "time", 1f));
		// The main camera is reactivated 4 seconds after the swap, while cameraToAppear is left
		// active.
		StartCoroutine (FadeToMainCamera (4f));
	}

	IEnumerator FadeToMainCamera (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCamera2");
		cameraToVanish.SetActive (true);
		iTween.CameraFadeAdd ();
		iTween.CameraFadeFrom (iTween.Hash ("amount", 0.0f, "time", 2f));
		redDestination.SetActive (false);
		userControls.SetActive (true);
		mapButtons.SetActive (true);
		firstTarget.SetActive (true);
	}

	IEnumerator FadeToCar2 (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar2");
		cameraToVanish.SetActive (true);
		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", 0f, "time", 1f));
	}

	void Chase_FadeToArrestCamera ()
	{
		Debug.Log ("inside FadeToCamera");
		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", 0.4f, "time", 2f));
		StartCoroutine (Chase_FadeToCar (2f));
	}

	IEnumerator Chase_FadeToCar (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar");
		arrestScene.SetActive (true);
		cameraToVanish.SetActive (false);
		cameraToAppear.SetActive (true);
		iTween.CameraFadeTo (iTween.Hash ("amount", 0f, "time", 1f));
		// Unlike the arrest path, no follow-up coroutine re-enables userControls or mapButtons
		// after the chase sequence.
		firstDestination.SetActive (false);

	}

	void Home_FadeToCamera ()
	{
		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", 0.4f, "time", 2f));
		StartCoroutine (Home_FadeToCar (2f));
	}

	IEnumerator Home_FadeToCar (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar");
		cameraToVanish.SetActive (false);
		arrestScene.SetActive (true);
		cameraToAppear.SetActive (true);
		iTween.CameraFadeTo (iTween.Hash ("amount", 0f, "time", 1f));
		// Only a saved "level" of 2, 3, 6, 7 or 8 returns to gameplay after 4 seconds; any other
		// value, including 0 when the key is missing, leaves the arrest camera on.
		if (PlayerPrefs.GetInt ("level", 0) == 2 || PlayerPrefs.GetInt ("level", 0) == 3 || PlayerPrefs.GetInt ("level", 0) == 6 || PlayerPrefs.GetInt ("level", 0) == 8 || PlayerPrefs.GetInt ("level", 0) == 7) {
			StartCoroutine (Home_FadeToCamera2 (4f));}

	}

	IEnumerator Home_FadeToCamera2 (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCamera2");
		arrestScene.SetActive (false);
		cameraToVanish.SetActive (true);
		firstDestination.SetActive (true);
		// When gameplay resumes, the humvee is hidden and the first destination shown again.
		humvee.SetActive (false);
		iTween.CameraFadeAdd ();
		// Overlay amount 0.4 matches the dim level used at the start of this sequence.
		iTween.CameraFadeFrom (iTween.Hash ("amount", 0.4f, "time", 2f));
		redDestination.SetActive (false);
		userControls.SetActive (true);
		mapButtons.SetActive (true);
	}

	IEnumerator Home_FadeToCar2 (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar2");
		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", 0f, "time", 1f));
	}
}
