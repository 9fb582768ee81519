/*
 * Holds four scene flags for the Inspector; Start and OnGui are empty.
 */
using UnityEngine;

public class TestScenes : MonoBehaviour {
	
	public bool isMenu;
	public bool isLF;
	public bool isLC;
	public bool isIngame;
	// Use this for initialization
	void Start () {
	}
	
	void OnGui(){
	}
	

}
