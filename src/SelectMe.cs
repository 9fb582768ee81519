/*
 * Runs a selection screen for five entries numbered 1 to 5: the Next and Prev buttons step
 * CurrentIndex, and each frame this object eases toward the Pos transform for that index. Unlock
 * state lives in PlayerPrefs under CrocUStatus plus the index, with nonzero meaning unlocked, and
 * money lives under TotalScore. CheckCrocStatus must run after every index or unlock change to
 * refresh the lock icon, price text and Buy button. Clicking the hidden selector on an unlocked
 * entry publishes SelectedCroc and loads the Loading scene, while a locked one sends the player to
 * the store in the Menu scene.
 */
using UnityEngine;
using System;

public class SelectMe : MonoBehaviour {

	public GUITexture NextButton;
	public GUITexture PrevButton;
	public GUITexture BuyButn;
	public GUITexture Back;
	public GUITexture Store;
	public GUITexture Lock;
	public GUITexture MoneyPatch;
	public GUITexture Title;
	public GUITexture HiddenSelector;
	public Transform Pos1;
	public Transform Pos2;
	public Transform Pos3;
	public Transform Pos4;
	public Transform Pos5;
	public Transform Target; 
	public Camera MyCamera;
	/// <summary>
	/// Prices for entries 2 to 5, looked up as CrocCost[index - 2], so entry 2 costs 1200 and entry
	/// 5 costs 5000.
	/// </summary>
	int[] CrocCost={1200,2000,3000,5000};
	public static string SelectedCroc;
	float buildTexPageWidth = 1280;
	float buildTexPageHeight = 800;
	int CurrentIndex;
	public Texture2D Select;
	public Texture2D Buy;
	public GUIText MoneyAvail;
	public GUIText PriceLable;

	// Use this for initialization
	void Start () {
		// Entry 1 is marked unlocked each time this scene starts, so there is always a free
		// choice.
		PlayerPrefs.SetInt("CrocUStatus1",1);
		GuiTextureSizer(NextButton,57,50);
		GuiTextureSizer(PrevButton,57,50);
		GuiTextureSizer(BuyButn,168,61);
		GuiTextureSizer(Back,84,83);
		GuiTextureSizer(Store,84,83);
		GuiTextureSizer(Lock,113.4f,135.8f);
		GuiTextureSizer(MoneyPatch,194,60);
		GuiTextureSizer(Title,494,71);
		GuiTextureSizer(HiddenSelector,800,512);
		MoneyAvail.text="$"+PlayerPrefs.GetInt("TotalScore");
		CurrentIndex=1;
		CheckCrocStatus(CurrentIndex);
		// Font size is 3 percent of screen width; for example, a 1280-pixel-wide screen gives
		// 38.4, which rounds to 38.
		MoneyAvail.fontSize=Mathf.RoundToInt(Screen.width*0.03f);
		PriceLable.fontSize=Mathf.RoundToInt(Screen.width*0.03f);
	}
	
	// Update is called once per frame
	void Update () {
		MoneyAvail.text="$"+PlayerPrefs.GetInt("TotalScore");
		InputActions();
		if(CurrentIndex<=0){
			CurrentIndex=1;
		}
		if(CurrentIndex>5){
			CurrentIndex=5;
		}
		if(CurrentIndex==5){
			NextButton.enabled=false;
		}else{
			NextButton.enabled=true;
		}
		if(CurrentIndex==1){
			PrevButton.enabled=false;
		}else{
			PrevButton.enabled=true;
		}
		if(CurrentIndex==1){
			Target=Pos1;
		}
		if(CurrentIndex==2){
			Target=Pos2;
		}
		if(CurrentIndex==3){
			Target=Pos3;
		}
		if(CurrentIndex==4){
			Target=Pos4;
		}
		if(CurrentIndex==5){
			Target=Pos5;
		}
		// Each frame this moves a fraction 2*deltaTime of the remaining gap, so the slide slows as
		// it nears the target; at 60 fps that is about 3.3 percent per frame.
		transform.position=Vector3.Lerp(transform.position,Target.position,2*Time.deltaTime);

	}


	void InputActions(){
		if(Input.GetMouseButtonDown(0)){
			if(NextButton.GetScreenRect().Contains(Input.mousePosition)){
				CurrentIndex++;
				if(CurrentIndex>5){
					CurrentIndex=5;
				}
				CheckCrocStatus(CurrentIndex);
			}
			if(PrevButton.GetScreenRect().Contains(Input.mousePosition)){
				CurrentIndex=CurrentIndex-1;
				if(CurrentIndex<=0){
					CurrentIndex=1;
					PriceLable.text=string.Empty;
				}
				PriceLable.text=string.Empty;
				CheckCrocStatus(CurrentIndex);
			}
			if(BuyButn.GetScreenRect().Contains(Input.mousePosition) && BuyButn.gameObject.activeInHierarchy == true){
				// CheckCrocStatus activates Buy only for a locked entry other than 1, so the index
				// minus 2 falls in 0..3 here.
				if(PlayerPrefs.GetInt("TotalScore")>= CrocCost[CurrentIndex-2]){
					PlayerPrefs.SetInt("TotalScore",(PlayerPrefs.GetInt("TotalScore")-CrocCost[CurrentIndex-2]));
					PlayerPrefs.SetInt("CrocUStatus"+CurrentIndex,1);
					CheckCrocStatus(CurrentIndex);
				}else{
					//Store
					MenuHandler.InitTween="Store";
					Application.LoadLevel("Menu");
				}
			}
			if(Back.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevel("Menu");
			}
			if(HiddenSelector.GetScreenRect().Contains(Input.mousePosition)){
				if(PlayerPrefs.GetInt("CrocUStatus"+CurrentIndex)!=0){
					SelectedCroc="Croc"+CurrentIndex;
					Loading.LevelToGo="LevelSelection";
					Application.LoadLevel("Loading");
				}else{
					//Store
					MenuHandler.InitTween="Store";
					Application.LoadLevel("Menu");
				}
				
			}
			
		}
	}
	void CheckCrocStatus(int CurIndex){
		if(PlayerPrefs.GetInt("CrocUStatus"+CurIndex)!=0){
			Lock.enabled=false;
			PriceLable.text=string.Empty;
			BuyButn.gameObject.SetActive(false);
		}else{

			Lock.enabled=true;
			// Callers pass CurrentIndex, so this test and CurIndex name the same entry; entry 1
			// never shows a lock, price or Buy button.
			if(CurrentIndex != 1){
			PriceLable.text="Cost :$"+CrocCost[CurIndex-2];
				BuyButn.gameObject.SetActive(true);
			}else{
				PriceLable.text=string.Empty;
			BuyButn.gameObject.SetActive(false);
			Lock.enabled=false;
			}
		}
	}
	void LockAllCrocs(){
		for(int i=1;i<=5;i++){
		PlayerPrefs.SetInt("CrocUStatus"+i,0);
		}
	}

	void UnlockLockAllCrocs(){
		for(int i=1;i<=5;i++){
			PlayerPrefs.SetInt("CrocUStatus"+i,1);
		}
	}
	/// <summary>
	/// Scales sizes given for a 1280 by 800 layout to the current screen; for example, a 168-wide
	/// button on a 1920-wide screen becomes 1920*168/1280 = 252 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture guiTexture,float textureWidth,float textureHeight){
		guiTexture.pixelInset = new Rect(0,0,Screen.width* (textureWidth/buildTexPageWidth),
		                                     Screen.height*(textureHeight/buildTexPageHeight));
	}
}
