/*
 * Turns a mouse press on this object's collider into a level-select action chosen by the object's
 * name. The two arrow names step the level group through LeveSelection.mee, and each of Level1 to
 * Level50 saves the level number under currentlevel, sets _levelSelected and _loadScene in
 * StaticVariables, then loads LoadingScene. The fifty names match the fifty slots LeveSelection
 * toggles, and a name matching none of them only logs.
 */
using UnityEngine;

public class LevelSelectionClickEvent : MonoBehaviour
{
	    
		void Start ()
		{
				
		}
		//Mouse-related events
		void OnMouseDown ()
		{			
				// The checks are separate ifs compared case-sensitively; since an object has one
				// name, at most one branch runs per press.
				Debug.Log ("in levelsection... " + this.gameObject.name);
				// Both arrow branches need LeveSelection.Start to have run, since mee is only set
				// there.
				if (gameObject.name == "FwdButton") {
						LeveSelection.mee.MoveBack ();
		
				}
				// BwdButton steps back with SetPosition; at step 0 that call re-enables a button
				// without moving anything.
				if (gameObject.name == "BwdButton") {
						LeveSelection.mee.SetPosition ();
		
				}

				// Level1 to Level5 map straight through: level n stores n in both values and uses
				// scene MyLevel0 followed by n minus 1, so Level3 gives 3, 3 and MyLevel02.
				if (gameObject.name == "Level1") {
						// currentlevel goes to PlayerPrefs, which persists across scenes and
						// restarts, while the static fields keep their values across the scene
						// load within this run.
						PlayerPrefs.SetInt ("currentlevel",1);
							StaticVariables._levelSelected = 1;
						StaticVariables._loadScene = "MyLevel00";
						// LoadingScene is loaded rather than the level scene, after both static
						// fields are set, so their values are in place when it starts.
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level2") {
						PlayerPrefs.SetInt ("currentlevel",2);
							StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel01";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level3") {
						PlayerPrefs.SetInt ("currentlevel",3);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level4") {
						PlayerPrefs.SetInt ("currentlevel",4);
							StaticVariables._levelSelected=4;
						StaticVariables._loadScene = "MyLevel03";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level5") {
						PlayerPrefs.SetInt ("currentlevel",5);
					  		StaticVariables._levelSelected=5;
					StaticVariables._loadScene = "MyLevel04";
						Application.LoadLevel ("LoadingScene");
				}
				// From Level6 the scene no longer follows the level number: Level6 reuses
				// MyLevel00, the scene of Level1, with _levelSelected 6.
				if (gameObject.name == "Level6") {
						PlayerPrefs.SetInt ("currentlevel",6);
							StaticVariables._levelSelected=6;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				// Level7 and Level8 both load MyLevel02 and keep their own number in
				// _levelSelected.
				if (gameObject.name == "Level7") {
						PlayerPrefs.SetInt ("currentlevel",7);
							StaticVariables._levelSelected=7;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level8") {
						PlayerPrefs.SetInt ("currentlevel",8);
							StaticVariables._levelSelected=8;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				// From Level9 on, _levelSelected stays within 1 to 5 while currentlevel keeps the
				// full number, so here currentlevel is 9, _levelSelected 5 and the scene
				// MyLevel04.
				if (gameObject.name == "Level9") {
						PlayerPrefs.SetInt ("currentlevel",9);
						StaticVariables._levelSelected=5;
						StaticVariables._loadScene = "MyLevel04";
						Application.LoadLevel ("LoadingScene");
				}
				// Level10 repeats the pair of Level2, 2 and MyLevel01, and Level11 repeats that of
				// Level3, 3 and MyLevel02.
				if (gameObject.name == "Level10") {
						PlayerPrefs.SetInt ("currentlevel",10);
					  		StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel01";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level11") {
						PlayerPrefs.SetInt ("currentlevel",11);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level12") {
						// The log calls in this and a few later branches only write to the
						// console; they change none of the stored values.
						Debug.Log("display SS");
						PlayerPrefs.SetInt ("currentlevel",12);
							StaticVariables._levelSelected=1;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				// Level13 stores 13 but shares 5 and MyLevel04 with Level5 and Level9.
				if (gameObject.name == "Level13") {
						Debug.Log("Display SS");
						PlayerPrefs.SetInt ("currentlevel",13);
							StaticVariables._levelSelected=5;
						StaticVariables._loadScene = "MyLevel04";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level14") {
						Debug.Log("display SS");
						PlayerPrefs.SetInt ("currentlevel",14);
							StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel01";
						Application.LoadLevel ("LoadingScene");
				}
				// Level15 is stored as 15 while its _levelSelected and scene match Level4: 4 and
				// MyLevel03.
				if (gameObject.name == "Level15") {
						PlayerPrefs.SetInt ("currentlevel",15);
							StaticVariables._levelSelected=4;
						StaticVariables._loadScene = "MyLevel03";
						Application.LoadLevel ("LoadingScene");
				}
				// Level16 to Level20 run 1 to 5 with MyLevel00 to MyLevel04 in order.
				if (gameObject.name == "Level16") {
						PlayerPrefs.SetInt ("currentlevel",16);
							StaticVariables._levelSelected=1;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level17") {
						PlayerPrefs.SetInt ("currentlevel",17);
							StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel01";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level18") {
						PlayerPrefs.SetInt ("currentlevel",18);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				// Level19 and Level21 give the same pair, 4 and MyLevel03, so only currentlevel
				// tells them apart.
				if (gameObject.name == "Level19") {
						
					PlayerPrefs.SetInt ("currentlevel",19);
							StaticVariables._levelSelected=4;
						StaticVariables._loadScene = "MyLevel03";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level20") {
						PlayerPrefs.SetInt ("currentlevel",20);
							StaticVariables._levelSelected=5;
					     StaticVariables._loadScene = "MyLevel04";

						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level21") {
						PlayerPrefs.SetInt ("currentlevel",21);
							StaticVariables._levelSelected=4;
						StaticVariables._loadScene = "MyLevel03";

						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level22") {
						
					PlayerPrefs.SetInt ("currentlevel",22);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				// Level23 gives 5 and MyLevel04, the same pair as Level9, Level13 and Level20.
				if (gameObject.name == "Level23") {
						PlayerPrefs.SetInt ("currentlevel",23);
							StaticVariables._levelSelected=5;
						StaticVariables._loadScene = "MyLevel04";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level24") {
						PlayerPrefs.SetInt ("currentlevel",24);
							StaticVariables._levelSelected=1;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				// Level25 pairs 3 with MyLevel02, as Level22 does just above.
				if (gameObject.name == "Level25") {
						
					PlayerPrefs.SetInt ("currentlevel",25);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level26") {
						PlayerPrefs.SetInt ("currentlevel",26);
							StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel01";
						Application.LoadLevel ("LoadingScene");
				}
				// Level27 reuses the pair of Level1, 1 and MyLevel00.
				if (gameObject.name == "Level27") {
						PlayerPrefs.SetInt ("currentlevel",27);
							StaticVariables._levelSelected=1;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level28") {
						
					PlayerPrefs.SetInt ("currentlevel",28);
							StaticVariables._levelSelected=5;
						StaticVariables._loadScene = "MyLevel04";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level29") {
						PlayerPrefs.SetInt ("currentlevel",29);
							StaticVariables._levelSelected=4;
						StaticVariables._loadScene = "MyLevel03";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level30") {
						PlayerPrefs.SetInt ("currentlevel",30);
							StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				
				// Level31 to Level36 again draw only from the five scenes; Level31, Level34 and
				// Level36 all give 1 and MyLevel00.
				if (gameObject.name == "Level31") {
						PlayerPrefs.SetInt ("currentlevel",31);
							StaticVariables._levelSelected=1;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				// Level32 and Level33 give 3 with MyLevel02 and 2 with MyLevel01.
				if (gameObject.name == "Level32") {
						PlayerPrefs.SetInt ("currentlevel",32);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level33") {
						PlayerPrefs.SetInt ("currentlevel",33);
							StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel01";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level34") {
					
					PlayerPrefs.SetInt ("currentlevel",34);
							StaticVariables._levelSelected=1;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				// Level35 uses 5 and MyLevel04, as Level42 and Level50 further down do.
				if (gameObject.name == "Level35") {
						PlayerPrefs.SetInt ("currentlevel",35);
							StaticVariables._levelSelected=5;
						StaticVariables._loadScene = "MyLevel04";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level36") {
						PlayerPrefs.SetInt ("currentlevel",36);
							StaticVariables._levelSelected=1;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level37") {
						PlayerPrefs.SetInt ("currentlevel",37);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel04";
						Application.LoadLevel ("LoadingScene");
				}
				// Level38 to Level42 run 1 to 5 with MyLevel00 to MyLevel04 in order, like Level1
				// to Level5 except that currentlevel holds 38 to 42.
				if (gameObject.name == "Level38") {
					
					PlayerPrefs.SetInt ("currentlevel",38);
							StaticVariables._levelSelected=1;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level39") {
					
					PlayerPrefs.SetInt ("currentlevel",39);
							StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel01";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level40") {
					
					PlayerPrefs.SetInt ("currentlevel",40);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel02";

						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level41") {
					
					PlayerPrefs.SetInt ("currentlevel",41);
							StaticVariables._levelSelected=4;
						StaticVariables._loadScene = "MyLevel03";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level42") {
					
					PlayerPrefs.SetInt ("currentlevel",42);
							StaticVariables._levelSelected=5;
						StaticVariables._loadScene = "MyLevel04";
						Application.LoadLevel ("LoadingScene");
				}
				// Level43 to Level46 walk back down from 4 and MyLevel03 to 1 and MyLevel00.
				if (gameObject.name == "Level43") {
					
					PlayerPrefs.SetInt ("currentlevel",43);
							StaticVariables._levelSelected=4;
						StaticVariables._loadScene = "MyLevel03";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level44") {
					
					PlayerPrefs.SetInt ("currentlevel",44);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level45") {
					
					PlayerPrefs.SetInt ("currentlevel",45);
							StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel01";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level46") {
					
					PlayerPrefs.SetInt ("currentlevel",46);
							StaticVariables._levelSelected=1;
						StaticVariables._loadScene = "MyLevel00";
						Application.LoadLevel ("LoadingScene");
				}
				// Level47 to Level50 climb again from 2 and MyLevel01 to 5 and MyLevel04.
				if (gameObject.name == "Level47") {
					
					PlayerPrefs.SetInt ("currentlevel",47);
							StaticVariables._levelSelected=2;
						StaticVariables._loadScene = "MyLevel01";
						Application.LoadLevel ("LoadingScene");
				}
				if (gameObject.name == "Level48") {
					
					PlayerPrefs.SetInt ("currentlevel",48);
							StaticVariables._levelSelected=3;
						StaticVariables._loadScene = "MyLevel02";
						Application.LoadLevel ("LoadingScene");
				}
				// Level49 gives 4 and MyLevel03; its log line only traces the branch.
				if (gameObject.name == "Level49") {
						Debug.Log("in 49.......");
						PlayerPrefs.SetInt ("currentlevel",49);
							StaticVariables._levelSelected=4;
						StaticVariables._loadScene = "MyLevel03";
						Application.LoadLevel ("LoadingScene");
				}
				// Level50 is the last branch and the top of the SetLevels range, where its locked
				// or unlocked state comes from slot 49.
				if (gameObject.name == "Level50") {
					
					PlayerPrefs.SetInt ("currentlevel",50);
					StaticVariables._levelSelected=5;
						StaticVariables._loadScene = "MyLevel04";
						Application.LoadLevel ("LoadingScene");
				}
		}
}
