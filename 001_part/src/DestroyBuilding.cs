/*
 * Reacts when an object tagged Player stops colliding with this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class DestroyBuilding : MonoBehaviour
{
	public GameObject text;
	public GameObject canvas;

	void OnCollisionExit(Collision other){
		if (other.gameObject.tag == "Player") {
		}
	}
}
