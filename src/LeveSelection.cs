/*
 * Shows which of fifty level slots are playable from the saved unlock count, and slides
 * LevelGroups[5] through fixed x positions when MoveBack or SetPosition is called. moveCount, from
 * 0 to 4, is the shared step: MoveBack raises it and tweens to the next position, and SetPosition
 * tweens to the previous one and lowers it. Buttons[1] starts hidden and is shown by either call.
 */
using UnityEngine;

public class LeveSelection : MonoBehaviour
{
		public GameObject[] Levels;
		public GameObject[] LevelLocked;
		public GameObject[] LevelGroups;
		public GameObject[] Buttons;
		float posx;
		float posy;
		float posz;

		/// <summary>
		/// Assigned in Start so click handlers on other objects can reach this instance; it is null
		/// before that.
		/// </summary>
		public static LeveSelection mee;
		int moveCount;
	    // Use this for initialization
		void Start ()
		{
				mee = this;
				moveCount = 0;
		
				posx = LevelGroups [0].gameObject.transform.position.x;
				posy = LevelGroups [0].gameObject.transform.position.y;
				posz = LevelGroups [0].gameObject.transform.position.z;
		
				SetLevels ();
				Buttons [1].SetActive (false);

				GameConfig.mee.showOurAd ();
		}

		void SetLevels ()
		{
				// A missing key reads as 0, so on first run one level is stored as unlocked.
				if (PlayerPrefs.GetInt ("UnlockedLevels") == 0) {
						PlayerPrefs.SetInt ("UnlockedLevels", 1);
				}
				int UnlockedLevels = PlayerPrefs.GetInt ("UnlockedLevels");
				Debug.Log ("Levels unlockedddd" + UnlockedLevels);
				// Made zero-based: with 3 unlocked, slots 0 to 2 show Levels and 3 to 49 show
				// LevelLocked, so both arrays need fifty entries.
				UnlockedLevels = UnlockedLevels - 1;
				
				for (int i = 0; i < 50; i++) {			
						if (i <= UnlockedLevels) {
								Levels [i].SetActive (true);		
								LevelLocked [i].SetActive (false);
						} else {
								Levels [i].SetActive (false);
								LevelLocked [i].SetActive (true);
						}
				}
		
		
		}
		
		public void MoveBack(){
				Debug.Log ("MoveBack...");
				// Steps 1 to 4 move to x -15, -40.7, -57.7 and -74.9 over one second; at step 4 a
				// call only re-enables the buttons.
				if (moveCount<4) {
						moveCount++;
						if(moveCount==1){
								iTween.MoveTo (LevelGroups [5], iTween.Hash ("x", -15, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
						}
						if(moveCount==2){
								iTween.MoveTo (LevelGroups [5], iTween.Hash ("x", -40.7, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
						}
						if(moveCount==3){
								iTween.MoveTo (LevelGroups [5], iTween.Hash ("x", -57.7, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
						}
						if(moveCount==4){
								iTween.MoveTo (LevelGroups [5], iTween.Hash ("x", -74.9, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
						}
				}
				Buttons[1].SetActive(true);
				Buttons[0].SetActive(true);
				
				
		}
		public void SetPosition(){
			// Tweens to the x of the step below the current one, -2 for step 0, then decrements,
			// so moveCount does not drop below 0.
			if (moveCount>0) {
				if(moveCount==1){
						iTween.MoveTo (LevelGroups [5], iTween.Hash ("x", -2f, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
				}
				if(moveCount==2){
						iTween.MoveTo (LevelGroups [5], iTween.Hash ("x", -15, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
				}
				if(moveCount==3){
						iTween.MoveTo (LevelGroups [5], iTween.Hash ("x", -40.7, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
				}
				if(moveCount==4){
						iTween.MoveTo (LevelGroups [5], iTween.Hash ("x", -57.7, "delay", 0, "time", 1, "easetype", iTween.EaseType.easeInOutSine));
				}
				moveCount--;
			}
			Buttons[1].SetActive(true);
				
		}
}
