/*
 * Runs a loading screen. One object fades out over 1.5 s, and iTween then calls changeCamColor by
 * name to make the background white and the text black. A logo fades in after 2 s, the object
 * spins each frame, and the dots on the text cycle every half second.
 */
using UnityEngine;

public class PromiseLoading : MonoBehaviour {
    public GameObject timuzlogo;
    public GameObject plystore;
    public TextMesh loadingTxt;
    public Camera thisCam;
    // Use this for initialization

    void Awake(){
        loadingTxt.text = "Loading.";
		iTween.FadeTo (plystore, iTween.Hash ("a", 0, "time", 1.5, "delay",0, "oncomplete", "changeCamColor", "oncompletetarget", gameObject));
        iTween.FadeFrom(timuzlogo, iTween.Hash("a", 0, "time", 2,"delay",2));
		InvokeRepeating ("loadingprogress",1,0.5f);

    }

    void changeCamColor (){
        thisCam.backgroundColor = Color.white;
        loadingTxt.color = Color.black;
    }

    // Update is called once per frame
    void Update () {
        transform.Rotate(Vector3.back * 3f);
	}

	void loadingprogress(){
		loadingTxt.text = loadingTxt.text + ".";
		// "Loading." has 8 characters, so the third added dot makes 11 and resets it; only one to
		// three dots ever show.
		if (loadingTxt.text.Length > 10) {
			loadingTxt.text = "Loading.";
		}
	}
}
