using UnityEngine;

/// <summary>
/// Chooses the level that GamePlayController, LevelController and SceneTransition read from
/// "level". Level 1 is always open; level n opens once a level reward has stored "level-n".
/// </summary>
public class LevelSelectionScript : MonoBehaviour
{

	public void selectLevel(int level)
	{
		// A locked level does nothing.
		if (level == 1 || PlayerPrefs.HasKey("level-" + level))
		{
			PlayerPrefs.SetInt("level", level);
			Application.LoadLevel("GamePlay");
		}
	}

	public void backToGarage()
	{
		Application.LoadLevel("CarSelection");
	}

}
