/*
 * Runs a fired shot from setup to deactivation. SetDamage records damage and owner, starts the
 * flame after 0.05 s and schedules a timeout at 8 s. A trigger hit on another car plays a
 * weapon-specific sound, spawns a blast, pushes and damages that car; a Road or Bridge hit only
 * spawns a smaller blast. Every ending disables the object rather than destroying it. When a
 * HomingMissile component is present, its target search is also reset through
 * WaitToActiveTargetSearch.
 */
using UnityEngine;
using Weaponry;

public class Projectile : MonoBehaviour
{
	public GameObject prefabBlast;

	public ParticleSystem ps;

	private float damageCount;

	private string Owner;

	private bool isPlayer;

	private GameObject PlayerCar;

	private HomingMissile Missile;

	private bool IsDamageGiven;

	internal void SetDamage(float damage, string name, GameObject _Player, bool _isPlayer)
	{
		damageCount = damage;
		Owner = name;
		PlayerCar = _Player;
		isPlayer = _isPlayer;
		// Cleared on each setup so a reused projectile can deal damage again.
		IsDamageGiven = false;
		Missile = GetComponent<HomingMissile>();
		Invoke("activeflame", 0.05f);
		Invoke("SelfDestroy", 8f);
	}

	private void activeflame()
	{
		if (ps != null)
		{
			ps.Play();
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		string hitName;
		if (other.gameObject.tag == "CAR")
		{
			// The car collider sits two levels below the Car object. Comparing that object's name
			// with Owner stops a shot from hitting its own shooter.
			Car car = other.transform.parent.parent.GetComponent<Car>();
			hitName = other.transform.parent.parent.gameObject.name;
			if (car && hitName != Owner && !car.Invincible && !IsDamageGiven)
			{
				if (Missile != null)
				{
					// Only the missile branch sets this flag. In both branches, deactivation below
					// ends further hits.
					IsDamageGiven = true;
					SoundManager.instance.PlaySfxPlayer(car.isPlayer, isPlayer, SoundManager.instance.WEP_MISSILE_BLAST);
					Blast(5f, 3f);
					Weapon.EffectOnHit(car.rigidBody, 100f, other.ClosestPointOnBounds(base.transform.position));
					car.TakeDamage(damageCount, PlayerCar, PlayerCar.GetComponent<Car>().isPlayer, true);
					Missile.DeActiveTrailrend();
					base.transform.localRotation = Quaternion.identity;
					Missile.WaitToActiveTargetSearch(isTarget: false);
					Deactiveprojectile();
					// Stops the pending 8 s SelfDestroy so it cannot disable the object after it
					// is reused.
					CancelInvoke();
				}
				else
				{
					if (base.name.StartsWith("Spike"))
					{
						SoundManager.instance.PlaySfxPlayer(car.isPlayer, isPlayer, SoundManager.instance.WEP_SPIKE_BLAST);
					}
					else
					{
						SoundManager.instance.PlaySfxPlayer(car.isPlayer, isPlayer, SoundManager.instance.WEP_CANNON_BLAST);
					}
					Blast(5f, 3f);
					Weapon.EffectOnHit(car.rigidBody, 100f, other.ClosestPointOnBounds(base.transform.position));
					car.TakeDamage(damageCount, PlayerCar, PlayerCar.GetComponent<Car>().isPlayer, true);
					base.transform.localRotation = Quaternion.identity;
					Deactiveprojectile();
					CancelInvoke();
				}
			}
		}
		else
		{
			hitName = other.transform.name;
			// Any other collider is ignored and the shot keeps flying.
			if (!(hitName == "Road") && !(hitName == "Bridge"))
			{
				return;
			}
			if (Missile != null)
			{
				Blast(3.5f, 1.8f);
				base.transform.localRotation = Quaternion.identity;
				Missile.WaitToActiveTargetSearch(isTarget: false);
				Deactiveprojectile();
				CancelInvoke();
			}
			else
			{
				Blast(3.5f, 1.8f);
				base.transform.localRotation = Quaternion.identity;
				Deactiveprojectile();
				CancelInvoke();
			}
		}
	}

	private void Blast(float size, float speed)
	{
		// The blast spawns 2 units above the hit and is destroyed 2 s later.
		GameObject blast = Object.Instantiate(prefabBlast, new Vector3(base.transform.position.x, base.transform.position.y + 2f, base.transform.position.z), Quaternion.identity);
		ParticleSystem.MainModule main = blast.GetComponent<ParticleSystem>().main;
		main.startSize = size;
		main.startSpeed = speed;
		Object.Destroy(blast, 2f);
	}

	private void SelfDestroy()
	{
		if (Missile != null)
		{
			Missile.DeActiveTrailrend();
			base.transform.localRotation = Quaternion.identity;
			Missile.WaitToActiveTargetSearch(isTarget: false);
		}
		Deactiveprojectile();
	}

	internal void SelfDestroy2()
	{
		if (Missile != null)
		{
			Missile.DeActiveTrailrend();
			base.transform.localRotation = Quaternion.identity;
			Missile.WaitToActiveTargetSearch(isTarget: false);
		}
		// Unlike SelfDestroy, which is itself the timed call, this external trigger must cancel
		// the pending timeout.
		CancelInvoke();
		Deactiveprojectile();
	}

	private void Deactiveprojectile()
	{
		if (Missile != null)
		{
			Missile.CancelInvoke();
		}
		base.gameObject.SetActive(value: false);
	}
}
