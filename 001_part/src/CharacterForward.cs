using UnityEngine;
using UnityEngine.UI;

public class CharacterForward : MonoBehaviour
{
	public int speed;

	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Moves speed units per second along the object's own forward axis, whatever the frame
		// rate.
		transform.Translate(Vector3.forward * Time.deltaTime * speed);
	}
}
