/*
 * Makes this object turn to face the scene object named ShooterTarget on the horizontal plane.
 * Once it is within MyRange, it plays its Shoot animation every three seconds. Each play fires one
 * Bullet loaded from Resources toward the target when the clip passes 1.2 seconds, and the Shooted
 * flag limits it to one shot per play.
 */
using UnityEngine;

public class Shooter : MonoBehaviour {
	public Transform SpawnPoint;
	bool Shooted;
	public Transform Target;
	GameObject Bullet;
	public GameObject FireEffect;
	Vector3 Direction;
	Vector3 TargetPosition;
	public float MyRange=20.0f;
	public bool  ImAcctive;
	public bool ShootTrigger;
	Vector3 LookAtMe;

	
	void Start () {
		ImAcctive=false;
	}


	void Update () {
		if(ShootTrigger){
			// This starts a 3-second repeat at once; clearing the trigger, together with the
			// one-way ImAcctive flag, keeps the repeat from being scheduled twice.
			InvokeRepeating("PlayShootAnim",0.0f,3.0f);
			ShootTrigger=false;
		}
		// With no target in the scene there is nothing to face or shoot at.
		if(GameObject.Find("ShooterTarget") == null){
			return;
		}
		if(GameObject.Find("ShooterTarget").name=="ShooterTarget" && Target == null){
			Target=GameObject.Find("ShooterTarget").transform;
			TargetPosition=Target.position;
			TargetPosition.y=transform.position.y;
		}
		if(Vector3.Distance(transform.position,Target.position)<MyRange && !ImAcctive){
			ImAcctive=true;
			ShootTrigger=true;

		}

		// The target's x and z are used with this object's own y, so the turn is a pure yaw.
		LookAtMe=new Vector3(Target.position.x,transform.position.y,Target.position.z);
		transform.LookAt(LookAtMe);

		if(GetComponent<Animation>().IsPlaying("Shoot")){

		// Shooted stays true until the clip time falls back below 1.0 on the next play, so each
		// play fires once.
		if(GetComponent<Animation>()["Shoot"].time>1.2 && Shooted == false){
			ShootNow();
		}
		if(GetComponent<Animation>()["Shoot"].time<1.0f){
			Shooted=false;
		}
		}

	}

	void ShootNow(){
		Target=GameObject.Find("ShooterTarget").transform;
		Debug.Log("Distance_"+Vector3.Distance(transform.position,Target.position));
		Debug.Log("Shooted");
		// Normalizing makes the 2000 force the same at any distance.
		Direction=Target.transform.position-SpawnPoint.transform.position;
		Direction.Normalize();
		Bullet=Instantiate(Resources.Load("Bullet")) as GameObject;
		Bullet.transform.position=SpawnPoint.transform.position;
		Bullet.GetComponent<Rigidbody>().isKinematic=false;
		Shooted=true;
		Bullet.GetComponent<Rigidbody>().AddForce(Direction*2000.0f);
		Invoke("DestroyBullet",1.0f);
		AudioSource.PlayClipAtPoint(Resources.Load("Gun") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
	}
	void PlayShootAnim(){
		if(ImAcctive){
			GetComponent<Animation>().Play();
		}
	}

	void DestroyBullet(){
		Destroy(Bullet);
	}
}
