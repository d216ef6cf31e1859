/*
 * Alternates two child spring animators every three seconds. When an eligible car hits the box, it
 * damages the car and applies a push through Weaponry.Weapon.EffectOnHit, at most once per second.
 */
using UnityEngine;

public class OffRoadSpringBox : MonoBehaviour {

	private int count;
	private bool IsWait;

	private float damageCount = 10;
	private int key = 5;	// Off Road Section
	private int upgradeKey = 1;
	void Start () {
		IsWait = false;
		upgradeKey = UserRecord.GetOffRoadHurdleCurrent (key);
		Hurdle hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[key];
		SpringBoxLogic ();
		switch (upgradeKey) {
		case 1:
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		case 2:
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		case 3:
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		}
	}

	/// <summary>
	/// An even count runs child 0 and stops child 1; an odd count does the reverse. Rebind resets
	/// both so each animation starts from its beginning. The box needs at least two children with
	/// Animator components, and because the method reschedules itself the cycle runs for the
	/// object's whole life.
	/// </summary>
	void SpringBoxLogic(){
		if(count % 2 == 0){
			transform.GetChild (0).GetComponent<Animator> ().enabled = true;
			transform.GetChild (0).GetComponent<Animator> ().Rebind ();
			transform.GetChild (1).GetComponent<Animator> ().enabled = false;
			transform.GetChild (1).GetComponent<Animator> ().Rebind ();
		} else {
			transform.GetChild (1).GetComponent<Animator> ().enabled = true;
			transform.GetChild (1).GetComponent<Animator> ().Rebind ();
			transform.GetChild (0).GetComponent<Animator> ().enabled = false;
			transform.GetChild (0).GetComponent<Animator> ().Rebind ();
		}
		count ++;
		Invoke ("SpringBoxLogic", 3.0f);
	}

	void SetWaitFlag(){
		IsWait = false;
	}

	void OnCollisionEnter(Collision collision){
		if (collision.collider.tag == "CAR") {
			Car car = collision.transform.GetComponent<Car> ();
			// IsWait is set before the damage and cleared one second later by SetWaitFlag, so
			// further hits from any car during that second are ignored.
			if(car != null && car.Invincible == false && car.raceFinish == false && IsWait == false){
				IsWait = true;
				Weaponry.Weapon.EffectOnHit(car.rigidBody, 70, collision.contacts[0].point);
				car.TakeDamage (damageCount, this.gameObject, false);
				Invoke ("SetWaitFlag", 1.0f);
				SoundManager.instance.Play3DSound (this.gameObject,SoundManager.instance.WEP_SPRING_HIT);
			}

		}
	}
}
