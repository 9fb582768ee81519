/*
 * Plays a theme-screen intro on Start: surface, underwater, homebtn and moregamesbtn each slide in
 * from local x = 15 over half a second, with start delays of 0.2, 0.4, 0.6 and 0.8 s.
 */
using UnityEngine;

public class Themeselnew : MonoBehaviour {

	public GameObject surface;
	public GameObject underwater;
	public GameObject homebtn;
	public GameObject moregamesbtn;
	// Use this for initialization
	void Start () {
		anim ();
	}
	
	void anim(){
		iTween.MoveFrom(surface, iTween.Hash("x", 15, "time", .5, "delay", .2, "easetype", iTween.EaseType.easeInOutQuint,"islocal",true));
		iTween.MoveFrom(underwater, iTween.Hash("x", 15, "time", .5, "delay", .4, "easetype", iTween.EaseType.easeInOutQuint,"islocal",true));
		iTween.MoveFrom(homebtn, iTween.Hash("x", 15, "time", .5, "delay",.6, "easetype", iTween.EaseType.easeInOutQuint,"islocal",true));
		iTween.MoveFrom(moregamesbtn, iTween.Hash("x", 15, "time", .5, "delay",.8, "easetype", iTween.EaseType.easeInOutQuint,"islocal",true));
	}
}
