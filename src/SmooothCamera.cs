/*
 * Each late update places the camera behind the CamLookAt object found at start, at distance along
 * its damped yaw and at its height plus height, and then aims at it. Yaw and height ease
 * separately, each at its own damping rate.
 */
using UnityEngine;


[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmooothCamera : MonoBehaviour 
{
	GameObject PlayerCroc;
	public Transform PlayerPos;
	string selectedCroc;
	public GameObject croc1;
	public GameObject croc2;
	public GameObject croc3;
	public GameObject croc4;
	public GameObject croc5;

	public Transform target;
	public Transform target2;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	void Start(){
		selectedCroc=SelectMe.SelectedCroc;
		target=GameObject.Find("CamLookAt").transform;
		target2=GameObject.Find("NewCamPos").transform;
	}
			
	void LateUpdate ()
	{
		
		if (!target)
			return;
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// LerpAngle takes the short way around, so moving from 350 toward 10 degrees passes
		// through 0 rather than back through 180.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		transform.position = target.position;
		// Rotating forward by the smoothed yaw gives the target's horizontal facing, and
		// subtracting distance along it puts the camera behind.
		transform.position -= currentRotation * Vector3.forward * distance;
				
		// Height is replaced after the horizontal offset so that its own damping is kept.
		transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
		
		transform.LookAt (target);
	}
}
