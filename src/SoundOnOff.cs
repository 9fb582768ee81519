/*
 * Toggles game sound from a clickable GUITexture, storing On or Off under the Sound pref and
 * matching AudioListener.volume and the icon to it. FirstTimeSoundOn must run before CheckSound so
 * that a fresh install starts with sound on.
 */
using UnityEngine;

public class SoundOnOff : MonoBehaviour {

	public Texture onTexture;
	public Texture OffTexture;

	// Use this for initialization
	void Start () {
		FirstTimeSoundOn();
		CheckSound();
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition)){
			if(Input.GetMouseButtonDown(0)){
				SwitchSound();
			}
		}
	}


	void FirstTimeSoundOn(){
		// GetInt returns 0 for a missing key, so this branch runs only once per install.
		if(PlayerPrefs.GetInt("OneTimeSoundCheck")==0){
			Debug.Log("SoundOn");
			PlayerPrefs.SetString("Sound","On");
			PlayerPrefs.SetInt("OneTimeSoundCheck",1);
			AudioListener.volume=1.0f;
		}
	}
	void CheckSound(){
		if(PlayerPrefs.GetString("Sound") == "On"){
			AudioListener.volume=1.0f;
			transform.GetComponent<GUITexture>().texture=onTexture;
		}else{
			AudioListener.volume=0.0f;
			transform.GetComponent<GUITexture>().texture=OffTexture;
		}
	}
	void SwitchSound(){
		// Any stored value other than On, including a missing key, counts as off, so a click
		// switches sound on.
		if(PlayerPrefs.GetString("Sound") != "On"){
			transform.GetComponent<GUITexture>().texture=onTexture;
			Debug.Log("On");
			PlayerPrefs.SetString("Sound","On");
			AudioListener.volume=1.0f;
		}else{
			AudioListener.volume=0.0f;
			transform.GetComponent<GUITexture>().texture=OffTexture;
			PlayerPrefs.SetString("Sound","Off");
			Debug.Log("Off");
		}
	}

}
