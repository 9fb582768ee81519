/*
 * Walks this object back and forth between Pos1 and Pos2 at one unit per second, facing its
 * destination.
 */
using UnityEngine;

public class Walk : MonoBehaviour {

	public Transform Pos1;
	public Transform Pos2;
	public Vector3 Target;
	void Start () {
		Target=Pos2.transform.position;
	}
	

	void Update () {
		transform.position=Vector3.MoveTowards(transform.position,Target,Time.deltaTime*1.0f);
		transform.LookAt(Target);
		// Exact equality holds because MoveTowards lands exactly on the target once it is within
		// one step.
		if(transform.position==Pos1.position){
			Target=Pos2.position;
		}
		if(transform.position==Pos2.position){
			Target=Pos1.position;
		}
	}
}
