/*
 * Fires pooled bolts in alternating bursts of three from the left and right bows, driven by a
 * self-rescheduling Invoke loop rather than a per-frame timer. Start reads the upgrade level for
 * this weapon, sets damage from its Hurdle entry, starts ShootLogic and then fills the pool.
 * ShootLogic steps count through 0 to 7, fires on some steps, and picks the delay before it calls
 * itself again. A side fires only when that side's Armory_AI has a SelectedTarget. Each shot takes
 * the first inactive pooled object, and DestroyPooledObject makes an object available again by
 * deactivating it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OffRoadCrossBow : MonoBehaviour 
{
    /// <summary>
    /// The same key indexes both UserRecord.GetOffRoadHurdleCurrent and
    /// Constant.OFF_ROAD_HURDLE_INFO.
    /// </summary>
    int key = 7;
    public GameObject PoolePrefab;
    public int PooledAmount;
    public List<GameObject> pooledObjectsList;
    private GameObject tempGameObject;

    public GameObject prefabBowBall;
    float damageCount = 10.0f;
    /// <summary>
    /// Gap between shots within a burst.
    /// </summary>
    float shortDealy;
    /// <summary>
    /// Pause after steps 0 and 4, which fire nothing.
    /// </summary>
    float longDealy;
    /// <summary>
    /// Position in the eight-step cycle of ShootLogic; wraps from 8 back to 0.
    /// </summary>
    int count;
    float speed = 50.0f;

    public Transform bowLeft;
    public Transform bowRight;
    public Transform fpLeft;
    public Transform fpRight;

    public Animator animLeft;
    public Animator animRight;

    public GameObject effectLeft;
    public GameObject effectRight;

    public GameObject BaseLeft;
    public GameObject BaseRight;

    int upgradeKey = 1;

    // Use this for initialization
    void Start () 
    {
        upgradeKey = UserRecord.GetOffRoadHurdleCurrent(key);
        shortDealy = 0.3f;
        longDealy = 1f;
        Hurdle hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[key];
        damageCount = hurdle.GetTotalDamage(upgradeKey);
        // ShootLogic runs before the pool exists, which works only because count starts at 0: step
        // 0 fires nothing and schedules the next step one second later, after AddPoolObj has run.
        ShootLogic ();
		AddPoolObj ();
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
    /// Creates PooledAmount inactive, unparented copies at the crossbow's position.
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

    /// <summary>
    /// Timing traced from count 0: calls land at 0, 1.0, 1.3, 1.6, 1.9, 2.9, 3.2 and 3.5 s. Steps 1
    /// to 3 fire left, steps 5 to 7 fire right, and steps 0 and 4 only wait. The cycle then repeats
    /// at 3.8 s.
    /// </summary>
    void ShootLogic()
    {
        float delay = 0.3f;
        switch (count)
        {
            case 1:
                Shoot(true);
                delay = shortDealy;
                break;
            case 2:
                Shoot(true);
                delay = shortDealy;
                break;
            case 3:
                Shoot(true);
                delay = shortDealy;
                break;
            case 5:
                Shoot(false);
                delay = shortDealy;
                break;
            case 6:
                Shoot(false);
                delay = shortDealy;
                break;
            case 7:
                Shoot(false);
                delay = shortDealy;
                break;
            default:
                delay = longDealy;
                break;
        }
        count++;
        if (count > 7)
        {
            count = 0;
        }
        // Nothing else drives the loop; each run schedules the next one by method name.
        Invoke("ShootLogic", delay);
    }
    /// <summary>
    /// A step whose side has no target fires nothing but still counts toward the cycle, so the
    /// burst timing is kept.
    /// </summary>
    void Shoot(bool isLeft)
    {
        if (isLeft)
        {
            if (BaseLeft.GetComponent<Armory_AI>().SelectedTarget != null)
            {
                animLeft.SetTrigger("SHOOT");
				// The effect is started only if it is not already playing, so shots 0.3 s apart
				// don't restart it, while the animator trigger is set on every shot.
				if(!effectLeft.GetComponent<ParticleSystem>().isPlaying)
                	effectLeft.GetComponent<ParticleSystem>().Play();
                Shoot_Left();
            }
        }
        else
        {
            if (BaseRight.GetComponent<Armory_AI>().SelectedTarget != null)
            {
                animRight.SetTrigger("SHOOT");
				if(!effectRight.GetComponent<ParticleSystem>().isPlaying)
                	effectRight.GetComponent<ParticleSystem>().Play();
                Shoot_Right();
            }
        }
    }
    /// <summary>
    /// Returns early when the pool is exhausted; only the SoundManager fire sound is requested
    /// here, with no local AudioSource.
    /// </summary>
    void Shoot_Left()
    {
        if (gameObject.activeInHierarchy)
        {
            GameObject bullet = GetPoolObject();
            if (bullet == null)
                return;
            bullet.GetComponent<Bullet>().SetDamage(damageCount);
            bullet.SetActive(true);
            bullet.layer = 11;
            bullet.transform.position = fpLeft.position;
            bullet.transform.rotation = bowLeft.rotation;
            // Launch speed is fixed at 200 along fpLeft's forward axis, while the rotation comes
            // from bowLeft.
            bullet.GetComponent<Rigidbody>().velocity = fpLeft.transform.forward * 200.0f;
            SoundManager.instance.Play3DSound(gameObject, SoundManager.instance.WEP_CATA_FIRE);
        }
    }
    /// <summary>
    /// Mirrors Shoot_Left using fpRight and bowRight.
    /// </summary>
    void Shoot_Right()
    {
        if (gameObject.activeInHierarchy)
        {
            GameObject bullet = GetPoolObject();
            if (bullet == null)
                return;
            bullet.GetComponent<Bullet>().SetDamage(damageCount);
            bullet.SetActive(true);
            bullet.layer = 11;
            bullet.transform.position = fpRight.position;
            bullet.transform.rotation = bowRight.rotation;
            bullet.GetComponent<Rigidbody>().velocity = fpRight.transform.forward * 200.0f;
            SoundManager.instance.Play3DSound(gameObject, SoundManager.instance.WEP_CATA_FIRE);
        }
    }
    /// <summary>
    /// Returns the first inactive pooled object, or null when every one is in use.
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
