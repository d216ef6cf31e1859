/*
 * A box that damages the first eligible car to hit it, then is knocked back against the car's
 * motion and removed. At level 3, when a blast prefab is set, it blows up almost at once.
 */
using UnityEngine;

public class OnRoadWoodenBox : MonoBehaviour 
{
	public GameObject prefabBlast;

	private float delay = 5.0f;
	private float upFroce = 5.0f;
	private float damageCount = 10;
	private int key = 1;	// On Road Section
	private int upgradeKey = 1;
	private bool isDone;
	// Use this for initialization
	void Start () {
		// Higher levels make the box heavier, with a mass of 0.1, 0.2 or 0.3.
		upgradeKey = UserRecord.GetOnRoadHurdleCurrent (key);
		Hurdle hurdle = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[key];
		switch (upgradeKey) {
			case 1:
				GetComponent<Rigidbody> ().mass = 0.1f;
				damageCount = hurdle.GetTotalDamage (upgradeKey);
				break;
			case 2:
				GetComponent<Rigidbody> ().mass = 0.2f;
				damageCount = hurdle.GetTotalDamage (upgradeKey);
				break;
			case 3:
				GetComponent<Rigidbody> ().mass = 0.3f;
				damageCount = hurdle.GetTotalDamage (upgradeKey);
				break;
		}
	}

	void OnCollisionEnter(Collision collision){
		if (collision.collider.tag == "CAR" 
			&& collision.transform.GetComponent<Car>() != null 
			&& (collision.transform.GetComponent<Car>().Invincible 
			|| collision.transform.GetComponent<Car> ().raceFinish) == false) {
			Car car = collision.transform.GetComponent<Car> ();
			// The hit sound is inside this once-only block, so only the first qualifying collision
			// plays it and deals damage.
			if (!isDone) {
				isDone = true;
				car.TakeDamage (damageCount, this.gameObject, false);
				SoundManager.instance.Play3DSound (this.gameObject,SoundManager.instance.WEP_WOODEN_BOX_HIT);
			}
			if (upgradeKey == 3 && prefabBlast != null) {
				// The box takes the car's velocity reversed and multiplied by upFroce (5). With a
				// blast prefab at level 3, the blast appears at 0.15 s and the box is gone at 0.2
				// s; otherwise the box is removed after delay (five seconds).
				GetComponent<Rigidbody> ().velocity =  -collision.transform.GetComponent<Rigidbody> ().velocity * upFroce;
				Invoke ("BlastEffect", 0.15f);
				Destroy (this.gameObject, 0.2f);
			} else {
				GetComponent<Rigidbody> ().velocity = -collision.transform.GetComponent<Rigidbody> ().velocity * upFroce;
				Destroy (this.gameObject, delay);
			}
		}
		 
	}
	/// <summary>
	/// Places the blast one unit above the box.
	/// </summary>
	void BlastEffect(){
		Instantiate (prefabBlast, new Vector3 (transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity);
		Destroy (this.gameObject, 3);
	}
}
