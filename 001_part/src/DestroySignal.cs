/*
 * Removes this object three seconds after an object tagged Player stops colliding with it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DestroySignal : MonoBehaviour {
	public GameObject text;
	public GameObject canvas;

	void OnCollisionExit(Collision other){
		if (other.gameObject.tag == "Player") {
			Destroy (gameObject, 3);
		}
	}
}
