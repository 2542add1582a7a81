using UnityEngine;
using System.Collections;

public class ChaseCamera : MonoBehaviour {
	public GameObject cameraToVanish;
	public GameObject cameraToAppear;
	public GameObject userControls;
	public GameObject mapButtons;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other){
		Debug.Log("inside chaseSceneScript trigger other is: " + other.gameObject.tag);
		// Only Stone-tagged colliders start the switch.
		if (other.gameObject.tag == "Stone"){
			FadeToArrestCamera ();
		}
	}

	void FadeToArrestCamera(){
		Debug.Log ("inside FadeToCamera");
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(iTween.Hash("amount", 0.4f, "time", 2f));
		StartCoroutine(FadeToCar(1));
	}

	/// <summary>
	/// The one-second wait is half of the two-second fade, so the camera switch happens while the
	/// screen is only part way dimmed.
	/// </summary>
	IEnumerator FadeToCar(float waitTime){
		yield return new WaitForSeconds(waitTime);

		Debug.Log ("inside FadeToCar");
		cameraToVanish.SetActive(false);
		cameraToAppear.SetActive(true);
		// Destroy is deferred to the end of the frame, so the remaining lines still run now; any
		// yield added after this would never resume.
		Destroy (gameObject);

		iTween.CameraFadeTo(iTween.Hash("amount", 0.0f, "time", 1f));
		//set the interactivity back to the way it was
		userControls.SetActive(true);
		mapButtons.SetActive(true);

		//chaseCar should mimic the users' car.
		GameObject.FindGameObjectWithTag("chaseCar").GetComponent<ChaseCamera>().enabled = true;
		GameObject.FindGameObjectWithTag("chaseCar").GetComponent<NavMeshAgent>().enabled = true;
	}
}
