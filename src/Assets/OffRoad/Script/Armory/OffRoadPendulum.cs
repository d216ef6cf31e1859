/*
 * Damages a car that hits the pendulum, unless the car is invincible or has finished the race.
 * Damage per hit comes from the hurdle's current upgrade level, and each hit spawns an effect and
 * a sound at the contact.
 */
using UnityEngine;

public class OffRoadPendulum : MonoBehaviour {

	public GameObject prefabEffect;
	/// <summary>
	/// Set for one second after a hit, so the pendulum deals damage at most once per second to any
	/// car.
	/// </summary>
	private bool IsWait;

	private float damageCount = 10;
	private int key = 2;	// Off Road Section
	private int upgradeKey = 1;
	// Use this for initialization
	void Start () {
		// For levels other than 1 to 3, damageCount stays at its default of 10.
		IsWait = false;
		upgradeKey = UserRecord.GetOffRoadHurdleCurrent (key);
		Hurdle hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[key];
		switch (upgradeKey) {
		case 1:
                damageCount = hurdle.GetTotalDamage(upgradeKey);
                break;
		case 2:
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		case 3:
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		}
	}

	void OnCollisionEnter(Collision collision){
		if (collision.collider.tag == "CAR" 
			&& collision.transform.GetComponent<Car>() != null 
			&& (collision.transform.GetComponent<Car>().Invincible 
			|| collision.transform.GetComponent<Car> ().raceFinish || IsWait) == false) {
			Car car = collision.transform.GetComponent<Car> ();
			car.TakeDamage (damageCount, this.gameObject, false);
			Effect (collision, car.isPlayer);
			IsWait = true;
			Invoke ("SetWaitFlag", 1.0f);
		}
	}

	void SetWaitFlag(){
		IsWait = false;
	}

	/// <summary>
	/// Spawns the effect at the first contact point, turned so its up axis follows the contact
	/// normal. It is parented to the car so it moves with it, and removed after two seconds.
	/// </summary>
	void Effect(Collision col, bool isPlayer){
		ContactPoint contact = col.contacts [0];
		Quaternion rot = Quaternion.FromToRotation (Vector3.up, contact.normal);
		Vector3 pos = contact.point;
		var fx = Instantiate (prefabEffect, pos, rot);
		fx.transform.parent = col.transform;
		Destroy (fx, 2.0f);
		SoundManager.instance.Play3DSound (this.gameObject,SoundManager.instance.WEP_PEN_HIT);
	}
}
