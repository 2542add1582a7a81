/*
 * Runs a timed cutscene when the player enters a trigger whose own tag is arrest, final or chase.
 * On entry a seconds counter runs in Update and shows on the text field, while Invoke schedules a
 * fade method three seconds later; at that same mark Update hides the player controls and map
 * buttons. Each fade method dims the camera with iTween, then a chain of coroutines swaps the
 * active cameras and scene objects. Leaving the trigger stops the counter and cancels any fade not
 * yet started.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FinalSceneTransition : MonoBehaviour {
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
	/// Elapsed seconds since the player entered; Update sets it back to 0 on any frame the counter
	/// is off.
	/// </summary>
	private float time = 0.0f;
	private float TimerForMinutes = 0.0f;
	private float TimerForSeconds = 0.0f;

	public Text text;

	private bool triggerCheck;

	private int typeOfTrigger;

	/// <summary>
	/// Example: at time 2.4 the text reads 02:00; once time reaches 3.0 the floor gives 3, controls
	/// and map buttons switch off and the counter stops.
	/// </summary>
	void Update () {
		if (triggerCheck) {
			time += Time.deltaTime;
			TimerForMinutes = Mathf.Floor (time / 60);
			TimerForSeconds = Mathf.Floor (time % 60);

			Debug.Log ("less than 10, TimerForSeconds: " + TimerForSeconds);
			text.text = TimerForSeconds.ToString ("00") + ":00";
			if (TimerForSeconds == 3) {

				userControls.SetActive (false);

				mapButtons.SetActive (false);

				triggerCheck = false;

				TimerForSeconds = 0.0f;
			}
		} else {
			// Resetting here means a later entry counts from 0 again.
			time = 0.0f;
		}
	}

	/// <summary>
	/// This object's own tag picks the sequence. Only the player starts or clears the countdown;
	/// other colliders leave it as it is.
	/// </summary>
	void OnTriggerEnter(Collider other){
		Debug.Log ("inside LevelOneController OnTriggerEnter, other is: " +  other.gameObject.tag + " gameObject is: " +  gameObject.tag);
		if (gameObject.tag == "arrest" && other.gameObject.tag == "Player") {
			triggerCheck = true;
			// Invoke finds the method by its name string, so renaming the method breaks this call
			// without a compile error.
			Invoke ("FadeToArrestCamera", 3.0f);
		} 
		else if (gameObject.tag == "final" && other.gameObject.tag == "Player") {
			triggerCheck = true;
			Invoke ("Home_FadeToCamera", 3.0f);
		}
		else if (gameObject.tag == "chase" && other.gameObject.tag == "Player") {
			triggerCheck = true;
			Invoke ("Chase_FadeToArrestCamera", 3.0f);
		}
		else if (other.gameObject.tag == "Player") {
			triggerCheck = false;
		}
	}

	void OnTriggerExit(Collider other){
		if (other.gameObject.tag != "Player")
			return;
		triggerCheck = false;
		// The player leaving before 3 s cancels the pending fade. Coroutines that are already
		// running are not stopped.
		CancelInvoke ();
	}


	/// <summary>
	/// Arrest sequence: fade to 0.4 over 2 s, swap to cameraToAppear after 2 s, then hand control
	/// back 4 s later.
	/// </summary>
	void FadeToArrestCamera(){
		Debug.Log ("inside FadeToCamera");
		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", (float)0.4, "time", (float)2.0));
		StartCoroutine (FadeToCar (2.0f));
	}

				

	IEnumerator FadeToCar(float waitTime) {

		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar");
		cameraToVanish.SetActive (false);
		cameraToAppear.SetActive (true);
		iTween.CameraFadeTo (iTween.Hash ("amount", (float)0, "time", (float)1.0));


		// Chains the next step so the main camera and controls return 4 s after the swap, about 9
		// s after entry.
		StartCoroutine (FadeToMainCamera (4.0f));
	}

	IEnumerator FadeToMainCamera(float waitTime) {

		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCamera2");
		cameraToVanish.SetActive (true);
		iTween.CameraFadeAdd ();
		iTween.CameraFadeFrom (iTween.Hash ("amount", (float)0.4, "time", (float)2.0));

		redDestination.SetActive (false);

		// Turns back on the controls and map buttons that Update switched off at the three-second
		// mark.
		userControls.SetActive (true);

		mapButtons.SetActive (true);

		firstTarget.SetActive (true);
	}


	IEnumerator FadeToCar2(float waitTime) {

		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar2");

		cameraToVanish.SetActive (true);
		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", (float)0, "time", (float)1.0));
	}

	/// <summary>
	/// Chase sequence: same fade as the arrest one, but it ends on the arrest scene and gives no
	/// control back in this class.
	/// </summary>
	void Chase_FadeToArrestCamera(){
		Debug.Log ("inside FadeToCamera");
		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", (float)0.4, "time", (float)2.0));
		StartCoroutine (Chase_FadeToCar (2.0f));
	}



	IEnumerator Chase_FadeToCar(float waitTime) {

		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar");
		arrestScene.SetActive (true);
		cameraToVanish.SetActive (false);
		cameraToAppear.SetActive (true);
		iTween.CameraFadeTo (iTween.Hash ("amount", (float)0, "time", (float)1.0));
		firstDestination.SetActive (false);
	}



	void Home_FadeToCamera(){
		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", (float)0.4, "time", (float)2.0));
		StartCoroutine (Home_FadeToCar (2.0f));
	}



	IEnumerator Home_FadeToCar(float waitTime) {

		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar");
		cameraToVanish.SetActive (false);
		arrestScene.SetActive (true);
		cameraToAppear.SetActive (true);
		iTween.CameraFadeTo (iTween.Hash ("amount", (float)0, "time", (float)1.0));
		StartCoroutine (Home_FadeToLevelCompletion (4.0f));
	}

	/// <summary>
	/// Marks the level complete 4 s after the home camera swap, about 9 s after the player entered.
	/// </summary>
	IEnumerator Home_FadeToLevelCompletion(float waitTime) {
		yield return new WaitForSeconds (waitTime);
		Constants.isLevelComplete = true;
	}



	IEnumerator Home_FadeToCar2(float waitTime) {

		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToCar2");

		iTween.CameraFadeAdd ();
		iTween.CameraFadeTo (iTween.Hash ("amount", (float)0, "time", (float)1.0));
		Constants.isLevelComplete = true;
	}

}
