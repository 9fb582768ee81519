using UnityEngine;

/// <summary>
/// Sits on the level's "GameManager" object: reads the current level that the level buttons
/// stored, and stops play when the level fails.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager _gameManagerScript;
	public static int _killnumber;
	public static bool LevelCompleted;

	void Awake () {
		_gameManagerScript = this;
		_killnumber = PlayerPrefs.GetInt ("currentlevel");
		TaskTextManager.levelnoForTask = _killnumber;
		LevelCompleted = false;
		Time.timeScale = 1;
	}

	public void LevelHasFailed () {
		Time.timeScale = 0;
	}
}
