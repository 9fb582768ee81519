/*
 * Fills this object's GUIText with the task for the level number held in the static
 * levelnoForTask. That value must be set before Start runs, since the text is chosen only once.
 */
using UnityEngine;

public class TaskTextManager : MonoBehaviour {

	public static int levelnoForTask;
	// Use this for initialization
	void Start () {
		// This uses integer division, so a 1280-wide screen gives size 42.
		transform.GetComponent<GUIText>().fontSize =Screen.width/30;
		transform.GetComponent<GUIText>().text = "" ;
		// GameManager sets levelnoForTask from the current level.
		ShowTask(levelnoForTask);
	}
	
	// Update is called once per frame
	void Update () {

	}

	void ShowTask(int levelno){
		// Levels outside 1 to 11 keep the empty text set in Start, and level 11 clears it
		// explicitly.
		switch(levelno){
			case 1:
			// Levels 1 and 2 show the same task.
			transform.GetComponent<GUIText>().text="Task : \n Collect 4 RINGS . \n Time Limit : 1 Min 40" ;
			break;
			case 2:
			transform.GetComponent<GUIText>().text="Task : \n Collect 4 RINGS . \n Time Limit : 1 Min 40" ;
			break;
		case 3:
			transform.GetComponent<GUIText>().text="Task : \n Collect 5 RINGS . \n Time Limit : 2 Min" ;
			break;
		case 4:
			transform.GetComponent<GUIText>().text="Task : \n Collect 5 RINGS . \n Time Limit : 2 Min 10 Sec" ;
			break;
		case 5:
			transform.GetComponent<GUIText>().text="Task : \n Collect 7 RINGS \n Time Limit : 3 Min" ;
			break;
		case 6:
			transform.GetComponent<GUIText>().text="Task : \n Collect 7 RINGS . \n Time Limit : 3 Min" ;
			break;
		case 7:
			transform.GetComponent<GUIText>().text="Task : \n Collect 8 RINGS . \n Time Limit : 3 Min" ;
			break;
		case 8:
			transform.GetComponent<GUIText>().text="Task : \n Collect 7 RINGS . \n Time Limit : 3 Min" ;
			break;
		case 9:
			transform.GetComponent<GUIText>().text="Task : \n Collect 9 RINGS . \n Time Limit : 3 Min" ;
			break;
		case 10:
			transform.GetComponent<GUIText>().text="Task : \n Collect 9 RINGS . \n Time Limit : 2 Min" ;
			break;
		case 11:
			transform.GetComponent<GUIText>().text="" ;
			break;
		}

	}
}
