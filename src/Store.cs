/*
 * Runs the store screen: Start records the instance in Store.obj and plays staggered bounce-in
 * animations for its buttons and labels. The two public methods write unlock flags straight to
 * PlayerPrefs. SelectShark reads the same _sharkBought keys, so sharks unlocked here count as
 * owned there on its next Start, carousel move or selection.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	public GameObject StoreTitle;
	public GameObject unlocksharks;
	public GameObject unlocksharksbuy;
	public GameObject unlocklevels;
	public GameObject unlocklevelsbuy;
	public GameObject unlockall;
	public GameObject unlockallbuy;
	public GameObject homebtn;
	public GameObject NoAds;

    public static Store obj;
	// Use this for initialization
	void Start () {
        obj = this;
		anim ();
	}
	
	void anim(){
		// ScaleFrom starts each object at zero local scale and bounces it to its scene scale;
		// delays of 0.2, 0.6, 0.8 and 0.9 s bring in the title, the offer rows, home and NoAds in
		// turn.
		iTween.ScaleFrom(StoreTitle, iTween.Hash("x", 0, "y", 0, "delay", .2, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlocksharks, iTween.Hash("x", 0, "y", 0, "delay", .6, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlocksharksbuy, iTween.Hash("x", 0, "y", 0, "delay", .6, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlocklevels, iTween.Hash("x", 0, "y", 0, "delay", .6, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlocklevelsbuy, iTween.Hash("x", 0, "y", 0, "delay", .6, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlockall, iTween.Hash("x", 0, "y", 0, "delay", .6, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlockallbuy, iTween.Hash("x", 0, "y", 0, "delay", .6, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(homebtn, iTween.Hash("x", 0, "y", 0, "delay",.8, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(NoAds, iTween.Hash("x", 0, "y", 0, "delay",.9, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
	}

    /// <summary>
    /// Sets all four shark-owned flags, indexes 0 to 3 for sharks 2 to 5, to 1.
    /// </summary>
    public void unlockSharks() {
        PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0], 1);
        PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1], 1);
        PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2], 1);
        PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3], 1);
    }
    public void unlockallLevelsSharks() {
        // Writes 5 to the island key, then makes the same four shark writes as unlockSharks.
        PlayerPrefs.SetInt(SharkGameEnum._islandUnlocked, 5);
        PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0], 1);
        PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1], 1);
        PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2], 1);
        PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3], 1);
    }


}
