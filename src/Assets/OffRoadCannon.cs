/*
 * Fires pooled projectiles from two gun mounts on a fixed timer, alternating between the sides.
 * Start reads the stored upgrade level for this weapon, looks up its Hurdle entry to set damage,
 * and creates PooledAmount inactive projectiles. FixedUpdate calls Shoot once every 1/fireRate
 * seconds. Shoot picks the left or right gun from the parity of count and from whether that side's
 * Armory_AI has a SelectedTarget. Each shot takes the first inactive pooled object, arms it and
 * launches it, and DestroyPooledObject returns an object to the pool by deactivating it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OffRoadCannon : MonoBehaviour 
{
    /// <summary>
    /// The same key indexes both UserRecord.GetOffRoadHurdleCurrent and
    /// Constant.OFF_ROAD_HURDLE_INFO.
    /// </summary>
    int key = 6;
    public GameObject PoolePrefab;
    public int PooledAmount;
    public List<GameObject> pooledObjectsList;
    private GameObject tempGameObject;

    float damageCount = 10.0f;
    float fireRate = 1.0f;
    /// <summary>
    /// Starts at zero, so the first FixedUpdate fires at once.
    /// </summary>
    float fireCountDown;
    float speed = 50.0f;

    public Transform gunLeft;
    public Transform gunRight;

    public Transform fpLeft;
    public Transform fpRight;

    public Animator animLeft;
    public Animator animRight;

	public GameObject effectLeft;
	public GameObject effectRight;

    public GameObject BaseLeft;
    public GameObject BaseRight;
    int upgradeKey = 1;

    /// <summary>
    /// Its parity picks the side in Shoot; it advances on every Shoot call, including calls that
    /// fire nothing.
    /// </summary>
    int count;
    // Use this for initialization
    void Start () 
    {
        upgradeKey = UserRecord.GetOffRoadHurdleCurrent(key);
        Hurdle hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[key];
		// Start runs before the first FixedUpdate, so the pool exists before Shoot first reaches
		// GetPoolObject.
		AddPoolObj ();
        damageCount = hurdle.GetTotalDamage(upgradeKey);
        switch (upgradeKey)
        {
            case 1:
                damageCount = hurdle.GetTotalDamage(upgradeKey);
                break;
            case 2:
                damageCount = hurdle.GetTotalDamage(upgradeKey);
                break;
            case 3:
                damageCount = hurdle.GetTotalDamage(upgradeKey);
                break;
        }
    }

    /// <summary>
    /// Copies are created inactive at the cannon's position with no parent; with PooledAmount zero,
    /// GetPoolObject always returns null and no shot is launched.
    /// </summary>
    void AddPoolObj()
    {
        pooledObjectsList = new List<GameObject>();
        for (int i = 0; i < PooledAmount; i++)
        {
            tempGameObject = Instantiate(PoolePrefab, transform.position, Quaternion.identity);
            tempGameObject.SetActive(false);
            pooledObjectsList.Add(tempGameObject);
        }
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime is the fixed step, so with fireRate 1 and a 0.02 s
        // step the reset countdown of 1 reaches zero after about 50 steps.
        if (fireCountDown <= 0f)
        {
            Shoot();
            fireCountDown = 1f / fireRate;
        }
        fireCountDown -= Time.deltaTime;
    }

    void Shoot()
    {
        // Even counts try the left gun; if the left base has no target, or the count is odd, the
        // right gun fires when its base has one. For example, if only the right base has a target,
        // counts 0 and 1 both fire right.
        if (count % 2 == 0 && BaseLeft.GetComponent<Armory_AI>().SelectedTarget != null)
        {
            animLeft.SetTrigger("SHOOT");
            effectLeft.GetComponent<ParticleSystem>().Play();
            Shoot_Left();
        }else if (BaseRight.GetComponent<Armory_AI>().SelectedTarget != null)
        {
            animRight.SetTrigger("SHOOT");
            effectRight.GetComponent<ParticleSystem>().Play();
            Shoot_Right();
        }
        count++;
    }

    void Shoot_Left()
    {
        if (gameObject.activeInHierarchy)
        {
            GameObject bullet = GetPoolObject();
            if (bullet != null)
            {
                // The AudioSource is restarted only when silent; the SoundManager fire sound is
                // requested on every shot regardless.
                if(!GetComponent<AudioSource> ().isPlaying)
					GetComponent<AudioSource> ().Play ();
                // Damage is set before the object is activated and placed, and the layer is
                // reassigned on every shot.
                bullet.GetComponent<Bullet>().SetDamage(damageCount);

                bullet.SetActive(true);
                bullet.layer = 11;

                bullet.transform.position = fpLeft.position;
                bullet.transform.rotation = gunLeft.rotation;

                // Launch speed is fixed at 200 along the fire point's forward axis, while the
                // rotation comes from the gun transform.
                bullet.GetComponent<Rigidbody>().velocity = fpLeft.transform.forward * 200.0f;
				SoundManager.instance.Play3DSound (gameObject, SoundManager.instance.WEP_CANNON_FIRE);
            }
        }
    }
    /// <summary>
    /// Mirrors Shoot_Left using fpRight and gunRight.
    /// </summary>
    void Shoot_Right()
    {
        if (gameObject.activeInHierarchy)
        {
            GameObject bullet = GetPoolObject();
            if (bullet != null)
            {
				if(!GetComponent<AudioSource> ().isPlaying)
					GetComponent<AudioSource> ().Play ();

                bullet.GetComponent<Bullet>().SetDamage(damageCount);

                bullet.SetActive(true);
                bullet.layer = 11;

                bullet.transform.position = fpRight.position;
                bullet.transform.rotation = gunRight.rotation;

                bullet.GetComponent<Rigidbody>().velocity = fpRight.transform.forward * 200.0f;
				SoundManager.instance.Play3DSound (gameObject, SoundManager.instance.WEP_CANNON_FIRE);
			}
        }
    }

    /// <summary>
    /// Linear scan for the first inactive pooled object; returns null when all are in use, and the
    /// caller then skips the shot.
    /// </summary>
    public GameObject GetPoolObject()
    {
        for (int i = 0; i < pooledObjectsList.Count; i++)
        {
            if (pooledObjectsList[i].activeInHierarchy == false)
            {
                return pooledObjectsList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Detaching from any parent and deactivating makes the object eligible again in GetPoolObject.
    /// </summary>
    public void DestroyPooledObject(GameObject go)
    {
        go.transform.parent = null;
        go.SetActive(false);
    }

    /// <summary>
    /// Must be run through StartCoroutine; it waits _waitTime seconds and then returns the bullet
    /// to the pool.
    /// </summary>
    public IEnumerator DeactivateBullets(float _waitTime, GameObject bullet)
    {
        yield return new WaitForSeconds(_waitTime);
        DestroyPooledObject(bullet);
    }

}
