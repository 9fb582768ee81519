using UnityEngine;
using UnityEngine.Advertisements;
public class UnityAdsExample : MonoBehaviour
{
	//game IDs:
    [SerializeField] bool testMode;
	[SerializeField] string androidGameId = "YOUR_ANDROID_GAME_ID";
	[SerializeField] string iosGameId = "YOUR_IOS_GAME_ID";
	
	void Start()
	{
		string gameId = null;
#if UNITY_ANDROID
        gameId = androidGameId;
#endif
		if(Advertisement.isSupported && !Advertisement.isInitialized) 
			Advertisement.Initialize(gameId, testMode);
	}
}
