using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level selection. A level's stars are kept under "Level" + its number, and a level with stars
/// saved unlocks the next; the chosen level is saved under "CurrentLevel" for the driving level.
/// </summary>
public class LevelManger : MonoBehaviour {

	public static LevelManger ins;
	public Button[] levels;

	void Start () {
		ins = this;
		// levels [i] is level i + 1, so its previous level is saved under "Level" + i.
		for (int i = 0; i < levels.Length; i++) {
			levels [i].enabled = i == 0 || PlayerPrefs.GetInt ("Level" + i) > 0;
		}
	}

	public void LevelCompleted (int stars)
	{
		PlayerPrefs.SetInt ("Level" + PlayerPrefs.GetInt ("CurrentLevel"), stars);
	}

	public void SelectLevel (int level)
	{
		PlayerPrefs.SetInt ("CurrentLevel", level);
		Application.LoadLevel ("Loading");
	}
}
