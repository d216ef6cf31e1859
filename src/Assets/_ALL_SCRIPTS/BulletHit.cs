/*
 * Projectile that lives for one second after being enabled. On touching a car collider whose
 * grandparent Car is neither invincible nor finished, it plays a hit sound, applies an impulse and
 * damage, spawns an effect and deactivates itself.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	public bool bullet;
	public bool cannonBall;
	public bool crossBowBall;
	public float damageCount = 0f;
	public GameObject prefabEffect;

	void OnEnable() {
		transform.GetComponent<Rigidbody> ().WakeUp ();
		// Any pending call is cancelled in OnDisable, so each enable starts a fresh one-second
		// lifetime.
		Invoke ("hideBullet", 1f);
	}

	void hideBullet() {
		gameObject.SetActive(false);
	}

	void OnDisable() {
		transform.GetComponent<Rigidbody> ().Sleep ();
		CancelInvoke ();
	}

	public void SetDamage(float damage) {
		damageCount = damage;
	}

	void OnTriggerEnter(Collider other) {

		if (other.transform.tag == "CAR" && other.transform.parent.parent.GetComponent<Car> () != null
		    && other.transform.parent.parent.GetComponent<Car> ().Invincible != true
		    && other.transform.parent.parent.GetComponent<Car> ().raceFinish != true) {
			// Sound priority is the bullet flag, then crossBowBall, otherwise cannon blast, so
			// cannonBall needs no check of its own.
			if (bullet) {
				SoundManager.instance.Play3DSound (other.transform.parent.parent.gameObject, SoundManager.instance.WEP_BULLET_HIT);
			} else if (crossBowBall) {
				SoundManager.instance.Play3DSound (other.transform.parent.parent.gameObject, SoundManager.instance.WEP_CATA_HIT);
			} else {
				SoundManager.instance.Play3DSound (other.transform.parent.parent.gameObject, SoundManager.instance.WEP_CANNON_BLAST);
			}
			Car car = other.transform.parent.parent.GetComponent<Car> ();
			// Bullets push with strength 50 and every other type with 100; damage is the same
			// value set by SetDamage in both cases.
			if (bullet) {
				Weaponry.Weapon.EffectOnHit (car.rigidBody, 50f, other.ClosestPointOnBounds (transform.position));
				car.TakeDamage (damageCount, gameObject, false, false);
			} else {
				Weaponry.Weapon.EffectOnHit (car.rigidBody, 100f, other.ClosestPointOnBounds (transform.position));
				car.TakeDamage (damageCount, gameObject, false, false);
			}
			HitEffect (other, car.isPlayer);
			gameObject.SetActive (false);
			transform.parent = null;
		}
	}
	void HitEffect(Collider hitCollider, bool isPlayer) {
		GameObject smoke = Instantiate (prefabEffect, hitCollider.transform.position, Quaternion.identity);
		Destroy (smoke, 2f);
	}
}
