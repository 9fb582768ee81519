/*
 * Runs the shark-selection screen: Start shows saved cash, grants sharks 2 to 5 from the
 * UnlockedLevels count and moves the cost and buy objects of owned sharks to x = 100. rightMove
 * and leftMove step clickCount through a five-slot carousel, slide Bikes to match and show cost
 * and buy objects only for the centred shark while it is locked. checkshark stores the chosen
 * shark number in StaticVariables and leaves through goTolevel. Ownership lives in PlayerPrefs
 * under SharkGameEnum._sharkBought, where index 0 is shark 2 and index 3 is shark 5, and Store
 * writes the same keys.
 */
using UnityEngine;

public class SelectShark : MonoBehaviour {
	
	/// <summary>
	/// Carousel index of the centred shark; it starts at 0, and only rightMove and leftMove change
	/// it.
	/// </summary>
	int clickCount;
	public GameObject homebtn;
	public GameObject moregamesbtn;

	public GameObject shark2cost;
	public GameObject shark3cost;
	public GameObject shark4cost;
	public GameObject shark5cost ;
	public GameObject Bikes;
	public GameObject shark2buy;
	public GameObject shark3buy;
	public GameObject shark4buy;
	public GameObject shark5buy;
	public GameObject nomoney;
	public TextMesh totalMoney;

	/// <summary>
	/// Set in Start, so it refers to the most recently started instance and stays null until one
	/// starts.
	/// </summary>
	public static SelectShark obj;

	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	int totalSharks = 5;
	/// <summary>
	/// rightMove negates this, so each carousel index is 15 units of x apart: index 3 targets x =
	/// 45.
	/// </summary>
	int increase = -15;
	public float nomoneypos = -4;

	// Use this for initialization
	void Start () {
		anim ();
		// GetInt yields 0 for a key never saved, so a new player sees 0.
		totalMoney.text = PlayerPrefs.GetInt (SharkGameEnum._inGameCash).ToString();
		obj = this;
		checkSharkUnlock ();
	}

	void anim(){
		iTween.ScaleFrom(homebtn, iTween.Hash("x", 0, "y", 0, "delay", .5, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(moregamesbtn, iTween.Hash("x", 0, "y", 0, "delay",.7, "easetype", iTween.EaseType.easeOutBounce,"islocal",true));
	}
    void goTolevel() {
        // Both theme values store the same target and load LoadingScene; any other kk_theme value
        // loads nothing, though checkshark has already set _sharkSelected.
        if (StaticVariables.kk_theme == 1) {
            StaticVariables._loadScene = "LevelSelectionMain";
            Application.LoadLevel("LoadingScene");
        }
        else if (StaticVariables.kk_theme == 2) {
            StaticVariables._loadScene = "LevelSelectionMain";
            Application.LoadLevel("LoadingScene");
        }
    }	
	void checkSharkUnlock (){
		// Thresholds add up: with UnlockedLevels at 30, indexes 0 and 1 (sharks 2 and 3) become
		// owned while indexes 2 and 3 keep their saved value. Flags are only ever set to 1 here,
		// so a purchase is never undone, and an unset count reads 0 and grants nothing.
		if (PlayerPrefs.GetInt ("UnlockedLevels") >= 18 ) {
			PlayerPrefs.SetInt (SharkGameEnum._sharkBought [0], 1);
		}
		if (PlayerPrefs.GetInt ("UnlockedLevels") >= 28 ) {
			PlayerPrefs.SetInt (SharkGameEnum._sharkBought [1], 1);
		}
		if (PlayerPrefs.GetInt ("UnlockedLevels") >= 38 ) {
			PlayerPrefs.SetInt (SharkGameEnum._sharkBought [2], 1);
		}
		if (PlayerPrefs.GetInt ("UnlockedLevels") >= 48 ) {
			PlayerPrefs.SetInt (SharkGameEnum._sharkBought [3], 1);
		}
		
		// A 0.01 s tween places an owned shark's cost and buy objects at x = 100 instead of
		// deactivating them; the carousel methods later toggle their active state separately.
		if(PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0])==1){
			iTween.MoveTo(shark2cost,iTween.Hash("x", 100, "time",0.01f));
			iTween.MoveTo(shark2buy,iTween.Hash("x", 100, "time",0.01f));
		}
		if(PlayerPrefs.GetInt(SharkGameEnum._sharkBought[1])==1){
			iTween.MoveTo(shark3cost,iTween.Hash("x", 100, "time",0.01f));
			iTween.MoveTo(shark3buy,iTween.Hash("x", 100, "time",0.01f));
		}		
		if(PlayerPrefs.GetInt(SharkGameEnum._sharkBought[2])==1){
			iTween.MoveTo(shark4cost,iTween.Hash("x", 100, "time",0.01f));
			iTween.MoveTo(shark4buy,iTween.Hash("x", 100, "time",0.01f));
		}		
		if(PlayerPrefs.GetInt(SharkGameEnum._sharkBought[3])==1){
			iTween.MoveTo(shark5cost,iTween.Hash("x", 100, "time",0.01f));
			iTween.MoveTo(shark5buy,iTween.Hash("x", 100, "time",0.01f));
		}		
	}

    /// <summary>
    /// btnname plays no part; every call opens the Store scene.
    /// </summary>
    public void buysharks(string btnname) {
        Application.LoadLevel("Store");
    }

	/// <summary>
	/// After a one-second delay, the nomoney popup jumps to y = -10 in a 0.01 s tween.
	/// </summary>
	void PopUpClose(){
		iTween.MoveTo(nomoney,iTween.Hash("y",-10,"delay",1,"time",0.01f));
	}
	public void checkshark(string sharkname){
		Debug.Log ("shark2 unlocked%d"+PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0]));
		// Shark 1 needs no purchase; a locked shark 2 to 5, or an unknown name, leaves the screen
		// as is. The name tests are exclusive, so at most one branch runs.
		if (sharkname == "shark1") {
            StaticVariables._sharkSelected = 1;
			goTolevel();
		}
		if (sharkname == "shark2" && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0])==1){
            StaticVariables._sharkSelected = 2;
			goTolevel();
		}
		if (sharkname == "shark3" && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[1])==1){
            StaticVariables._sharkSelected = 3;
			goTolevel();
		}
		if (sharkname == "shark4" && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[2])==1){
            StaticVariables._sharkSelected = 4;
			goTolevel();
		}
		if (sharkname == "shark5" && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[3])==1){
            StaticVariables._sharkSelected = 5;
			goTolevel();
		}
	}
	/// <summary>
	/// clickCount is the carousel index, 0 to totalSharks - 1 (0 to 4); it only advances below the
	/// last index.
	/// </summary>
	public void rightMove(){
		if (clickCount < totalSharks-1) {
			clickCount++;
			// While Bikes is still exactly at x = 0, the index is forced to 1, resyncing it with
			// the start position whatever its value was before.
			if(Bikes.transform.position.x==0){
				clickCount = 1;
			}else{
				
			}
			print ("clicked by user %d"+clickCount);
			// Index 0 is shark 1, which has no cost or buy objects of its own, so this branch
			// hides all of them.
			if (clickCount == 0 || PlayerPrefs.GetInt (SharkGameEnum._sharkBought [0]) == 1 ||
				PlayerPrefs.GetInt (SharkGameEnum._sharkBought [1]) == 1 ||
				PlayerPrefs.GetInt (SharkGameEnum._sharkBought [2]) == 1 ||
				PlayerPrefs.GetInt (SharkGameEnum._sharkBought [3]) == 1) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive(false);
				shark3cost.SetActive(false);
				shark4cost.SetActive(false);
				shark5cost.SetActive(false);
				shark2buy.SetActive(false);
				shark3buy.SetActive(false);
				shark4buy.SetActive(false);
				shark5buy.SetActive(false);
			}
			
			// Owning any one of sharks 2 to 5 hides every cost and buy button above; for the shark
			// now centred, they show again only while it is still locked.
			if (clickCount == 1 && PlayerPrefs.GetInt (SharkGameEnum._sharkBought [0]) == 0) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive (true);
				shark3cost.SetActive(false);
				shark4cost.SetActive(false);
				shark5cost.SetActive(false);
				shark2buy.SetActive (true);
				shark3buy.SetActive(false);
				shark4buy.SetActive(false);
				shark5buy.SetActive(false);
			}
			
			if (clickCount == 2&& PlayerPrefs.GetInt (SharkGameEnum._sharkBought [1]) == 0) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive (false);
				shark3cost.SetActive(true);
				shark4cost.SetActive(false);
				shark5cost.SetActive(false);
				shark2buy.SetActive (false);
				shark3buy.SetActive(true);
				shark4buy.SetActive(false);
				shark5buy.SetActive(false);
            }
			if (clickCount == 3 && PlayerPrefs.GetInt (SharkGameEnum._sharkBought [2]) == 0) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive (false);
				shark3cost.SetActive(false);
				shark4cost.SetActive(true);
				shark5cost.SetActive(false);
				shark2buy.SetActive (false);
				shark3buy.SetActive(false);
				shark4buy.SetActive(true);
				shark5buy.SetActive(false);
				
			}
			
			if (clickCount == 4 && PlayerPrefs.GetInt (SharkGameEnum._sharkBought [3]) == 0) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive (false);
				shark3cost.SetActive(false);
				shark4cost.SetActive(false);
				shark5cost.SetActive(true);
				shark2buy.SetActive (false);
				shark3buy.SetActive(false);
				shark4buy.SetActive(false);
				shark5buy.SetActive(true);
				
			}
			// No move is started while Bikes sits exactly at x = -300; otherwise index 4 targets x
			// = 60.
			if(Bikes.transform.position.x != -300){
				iTween.MoveTo(Bikes,iTween.Hash("x",clickCount*-increase,"time",0.5f));
			}

		}
	}
	public void leftMove(){
		print ("left move");
		// A press at index 0, or while Bikes is still exactly at x = 0, changes nothing.
		if (clickCount > 0) {
			if(Bikes.transform.position.x != 0 ){
			clickCount--;
			// Returning to index 0 snaps to x = 0; other steps go to the index's x, clickCount * 15,
			// as rightMove does, even from mid-tween.
			if(clickCount<1){
				iTween.MoveTo(Bikes,iTween.Hash("x",clickCount*increase,"time",0.5));
			}else{
				iTween.MoveTo(Bikes,iTween.Hash("x",clickCount*-increase,"time",0.5f));
			}
					// Visibility follows the same rules as in rightMove, applied to the lowered
					// index.
					if (clickCount == 0 || PlayerPrefs.GetInt (SharkGameEnum._sharkBought [0]) == 1 ||
						PlayerPrefs.GetInt (SharkGameEnum._sharkBought [1]) == 1 ||
						PlayerPrefs.GetInt (SharkGameEnum._sharkBought [2]) == 1 ||
						PlayerPrefs.GetInt (SharkGameEnum._sharkBought [3]) == 1) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive(false);
				shark3cost.SetActive(false);
				shark4cost.SetActive(false);
				shark5cost.SetActive(false);
				shark2buy.SetActive(false);
				shark3buy.SetActive(false);
				shark4buy.SetActive(false);
				shark5buy.SetActive(false);
			}
			
			if (clickCount == 1 && PlayerPrefs.GetInt (SharkGameEnum._sharkBought [0]) == 0) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive(true);
				shark3cost.SetActive(false);
				shark4cost.SetActive(false);
				shark5cost.SetActive(false);
				shark2buy.SetActive(true);
				shark3buy.SetActive(false);
				shark4buy.SetActive(false);
				shark5buy.SetActive(false);
			}
			
			if (clickCount == 2 && PlayerPrefs.GetInt (SharkGameEnum._sharkBought [1]) == 0) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive(false);
				shark3cost.SetActive(true);
				shark4cost.SetActive(false);
				shark5cost.SetActive(false);
				shark2buy.SetActive(false);
				shark3buy.SetActive(true);
				shark4buy.SetActive(false);
				shark5buy.SetActive(false);
			}
			
			if (clickCount == 3 && PlayerPrefs.GetInt (SharkGameEnum._sharkBought [2]) == 0) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive(false);
				shark3cost.SetActive(false);
				shark4cost.SetActive(true);
				shark5cost.SetActive(false);
				shark2buy.SetActive(false);
				shark3buy.SetActive(false);
				shark4buy.SetActive(true);
				shark5buy.SetActive(false);
				
			}
			
			if (clickCount == 4 && PlayerPrefs.GetInt (SharkGameEnum._sharkBought [3]) == 0) {
				print ("shark seleceted %d"+clickCount);
				shark2cost.SetActive(false);
				shark3cost.SetActive(false);
				shark4cost.SetActive(false);
				shark5cost.SetActive(true);
				shark2buy.SetActive(false);
				shark3buy.SetActive(false);
				shark4buy.SetActive(false);
				shark5buy.SetActive(true);
				
				}
			}
		}
	}
}
