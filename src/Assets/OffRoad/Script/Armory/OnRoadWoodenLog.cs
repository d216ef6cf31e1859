/*
 * A log that damages the first eligible car to hit it, then is pushed along with the car and
 * removed after five seconds.
 */
using UnityEngine;

public class OnRoadWoodenLog : MonoBehaviour {

	private float delay = 5.0f;
	private float upFroce = 3.0f;
	private float damageCount = 10;
	private int key = 3;	// On Road Section
	private int upgradeKey = 1;
	private bool isDone;
	// Use this for initialization
	void Start () {
		// The level sets the mass to 0.5, 0.6 or 1, so the same push moves a heavier log less.
		upgradeKey = UserRecord.GetOnRoadHurdleCurrent (key);
		Hurdle hurdle = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[key];
		switch (upgradeKey) {
		case 1:
			GetComponent<Rigidbody> ().mass = 0.5f;
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		case 2:
			GetComponent<Rigidbody> ().mass = 0.6f;
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		case 3:
			GetComponent<Rigidbody> ().mass = 1;
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		}
	}

	void OnCollisionEnter(Collision collision){
		if (collision.collider.tag == "CAR" 
			&& collision.transform.GetComponent<Car> () != null 
			&& (collision.transform.GetComponent<Car> ().Invincible 
				|| collision.transform.GetComponent<Car> ().raceFinish) == false) {
			Car car = collision.transform.GetComponent<Car> ();
			if (!isDone) {
				isDone = true;
				car.TakeDamage (damageCount, this.gameObject, false);
			}
			SoundManager.instance.Play3DSound (this.gameObject,SoundManager.instance.WEP_WOODEN_LOG_HIT);
			// The force keeps the car's direction rather than reversing it: a car at (0, 0, 20)
			// adds a force of (0, 0, 60), applied as a continuous force for this one physics step.
			GetComponent<Rigidbody> ().AddForce (collision.transform.GetComponent<Rigidbody> ().velocity * upFroce);
			// Runs on every qualifying collision, and each call schedules its own five-second
			// removal.
			Destroy (this.gameObject, delay);
		}
	}
}
