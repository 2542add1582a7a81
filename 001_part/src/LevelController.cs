/*
 * Turns on the one level object that matches the saved "level" preference when the scene starts;
 * Update does nothing.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{

	public GameObject[] levels;

	/// <summary>
	/// This field is public, but Start overwrites any Inspector value with the saved level, which
	/// defaults to 1.
	/// </summary>
	public int levelSelected;

	// Use this for initialization
	void Start()
	{
		levelSelected = PlayerPrefs.GetInt("level", 1);

		// Levels 1 to 10 map to levels[0..9]. Any other value leaves every level object as the
		// scene set it.
		switch (levelSelected)
		{
			case 1:
				levels[0].SetActive(true);
				break;
			case 2:
				levels[1].SetActive(true);
				break;
			case 3:
				levels[2].SetActive(true);
				break;
			case 4:
				levels[3].SetActive(true);
				break;
			case 5:
				levels[4].SetActive(true);
				break;
			case 6:
				levels[5].SetActive(true);
				break;
			case 7:
				levels[6].SetActive(true);
				break;
			case 8:
				levels[7].SetActive(true);
				break;
			case 9:
				levels[8].SetActive(true);
				break;
			case 10:
				levels[9].SetActive(true);
				break;

			default:
				break;
		}
	}

	void Update()
	{
	}

}
