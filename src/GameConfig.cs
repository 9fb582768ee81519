using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows an ad on request unless the no-ads purchase is recorded; mee points at the last awake
/// instance.
/// </summary>
public class GameConfig : MonoBehaviour {

	public static GameConfig mee;

	void Awake () {
		mee = this;
	}

	public void showOurAd () {
		// AndroidInApps stores 1 in "noadsBuy" once no-ads is bought.
		if (PlayerPrefs.GetInt ("noadsBuy") != 1 && Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}
}
