/*
 * Drives a pair of turret guns that fire pooled bullets in alternating left and right bursts while
 * a target is selected. Start reads the upgrade level for this hurdle and sets burst length, shot
 * spacing and per-bullet damage. It then builds the bullet pool and starts one of three loops that
 * reschedule themselves through Invoke. Each loop steps the shared count through a cycle of pause,
 * left burst, pause, right burst. On each firing step it calls Shoot, which checks that side's
 * Armory_AI target before flashing the muzzle effect and launching a bullet from the next fire
 * point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OffRoadMachineGun : MonoBehaviour {

	public GameObject PoolePrefab;
	public int PooledAmount;
	public List<GameObject> pooledObjectsList;
	private GameObject tempGameObject;


	public GameObject prefabBullet;

	private float shortDealy = 0;
	private float longDealy = 0;
	private int count;

	private int LeftCount = 0;
	private int RightCount = 0;
	private int maxFire = 0;

	public Transform gunLeft;
	public Transform gunRight;
	public Transform[] fpLeft;
	public Transform[] fpRight;

	public Animator animLeft;
	public Animator animRight;

	public GameObject effectLeft;
	public GameObject effectRight;

	public GameObject BaseLeft;
	public GameObject BaseRight;
   
    /// <summary>
    /// Damage Per bullet
	/// </summary>
	private float damageCount = 10;
    private float speed = 70f;
	private int key = 1;	// Off Road Section
	private int upgradeKey = 1;
	/// <summary>
	/// Only upgrade levels 1 to 3 start a firing loop; any other value leaves damageCount at its
	/// default and the guns never fire. longDealy is set before the switch because count starts at
	/// 0, so the first loop call always takes the default branch and waits longDealy. In levels 2
	/// and 3, shortDealy is assigned after the loop call but still before the first burst runs one
	/// second later.
	/// </summary>
	void Start () {
		effectLeft.GetComponent<MeshRenderer> ().enabled = false;
		effectRight.GetComponent<MeshRenderer> ().enabled = false;
		AddPoolObj ();
		upgradeKey = UserRecord.GetOffRoadHurdleCurrent (key);
        Hurdle hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[key];
        longDealy = 1f;
		LeftCount = 0;
		RightCount = 0;

        switch (upgradeKey) {
			case 1:
            {
                    maxFire = 3;
                    shortDealy = 0.3f;
                    ShootLogicOne();
                    damageCount = hurdle.GetTotalDamage(upgradeKey);
                    break;
			}
			case 2:
            {
                    maxFire = 5;
                    ShootLogicTwo();
                    shortDealy = 0.4f;
                    damageCount = hurdle.GetTotalDamage(upgradeKey);
                    break;
			}
			case 3:
            {
                    maxFire = 10;
                    ShootLogicThree();
                    shortDealy = 0.5f;
                    damageCount = hurdle.GetTotalDamage(upgradeKey);
                    break;
			}
        }
	}

	/// <summary>
	/// Creates PooledAmount inactive bullets at the gun's position. The pool never grows, so at
	/// most PooledAmount bullets can be active at once.
	/// </summary>
	void AddPoolObj()
	{
		pooledObjectsList = new List<GameObject>();
		for (int i = 0; i < PooledAmount; i++) 
		{
			tempGameObject = Instantiate (PoolePrefab, transform.position, Quaternion.identity);
			tempGameObject.SetActive (false);
			pooledObjectsList.Add (tempGameObject);
		}
	}  
	/// <summary>
	/// One cycle is eight steps. Count 0 stops both animations and waits longDealy, 1 to 3 fire
	/// left shots shortDealy apart, 4 stops and waits again, 5 to 7 fire right shots, then count
	/// wraps to 0. At level 1 that gives a 1 s pause, three left shots 0.3 s apart, a 1 s pause,
	/// then three right shots.
	/// </summary>
	void ShootLogicOne()
	{
        float calcDealy = 0.3f;

        switch (count) {
		case 1:
		case 2:
		case 3:
			Shoot (true);
                calcDealy = shortDealy;
                break;
		case 5:
		case 6:
		case 7:
			Shoot (false);
                calcDealy = shortDealy;
                break;
        default:
			animRight.SetTrigger ("STOP");
			animLeft.SetTrigger ("STOP");
                calcDealy = longDealy;
                break;
        }
        count++;
        if (count > 7)
        {
            count = 0;
        }
        Invoke("ShootLogicOne", calcDealy);
    }
    /// <summary>
    /// Same pattern over twelve steps: pauses at 0 and 6, five left shots at 1 to 5 and five right
    /// shots at 7 to 11, matching a maxFire of 5.
    /// </summary>
    void ShootLogicTwo()
    {
        float calcDealy = 0.3f;

        switch (count)
        {
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
			Shoot (true);
                    calcDealy = shortDealy;
                    break;
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
			Shoot (false);
                    calcDealy = shortDealy;
                    break;
        default:
            animRight.SetTrigger("STOP");
            animLeft.SetTrigger("STOP");
                    calcDealy = longDealy;
                    break;
        }
        count++;
        if (count > 11)
        {
            count = 0;
        }
        Invoke("ShootLogicTwo", calcDealy);
    }

    /// <summary>
    /// Twenty-two step version: pauses at 0 and 11, ten shots per side, matching a maxFire of 10.
    /// </summary>
    void ShootLogicThree()
    {
        float calcDealy = 0.3f;

        switch (count){
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
			Shoot (true);
                    calcDealy = shortDealy;
                    break;
		case 12:
		case 13:
		case 14:
		case 15:
		case 16:
		case 17:
		case 18:
		case 19:
		case 20:
		case 21:
			Shoot (false);
                    calcDealy = shortDealy;
                    break;
        default:
            animRight.SetTrigger("STOP");
            animLeft.SetTrigger("STOP");
                    calcDealy = longDealy;
                    break;
        }
        count++;
        if (count > 21)
        {
            count = 0;
        }
        Invoke("ShootLogicThree", calcDealy);
    }

	/// <summary>
	/// Fires only when that side's base has a selected target. With no target the step is skipped,
	/// the fire-point index does not advance and the loop keeps its timing.
	/// </summary>
	void Shoot(bool isLeft){
        if(isLeft)
        {
            if (BaseLeft.GetComponent<Armory_AI>().SelectedTarget != null)
            {
                EffectLeft();
                Shoot_Left();
            }
        }
        else
        {
            if (BaseRight.GetComponent<Armory_AI>().SelectedTarget != null)
            {
                EffectRight();
                Shoot_Right();
            }
        }
    }
    /// <summary>
    /// Bullets leave from fpLeft in order and wrap after maxFire shots, so fpLeft needs at least
    /// maxFire entries. The SHOOT trigger is sent only at the start of each pass over the fire
    /// points. Damage, pose and velocity are set again on every reuse because a pooled bullet keeps
    /// whatever it had from its last flight.
    /// </summary>
    void Shoot_Left()
	{
        if (gameObject.activeInHierarchy)
        {
            if (LeftCount == 0)
            {
                animLeft.SetTrigger("SHOOT");
            }

            GameObject tempBullet = GetPoolObject();;

		if( !GetComponent<AudioSource>().isPlaying ){
			GetComponent<AudioSource>().Play();
		}

		tempBullet.GetComponent<Bullet> ().SetDamage (damageCount);
			tempBullet.transform.localPosition = new Vector3 (0, 0, 0);
			tempBullet.transform.localRotation = Quaternion.identity;
			tempBullet.transform.localPosition = fpLeft [LeftCount].position;
            tempBullet.transform.localRotation = fpLeft[LeftCount].transform.rotation;

            tempBullet.SetActive(true);
			
		SoundManager.instance.Play3DSound (this.gameObject,SoundManager.instance.WEP_BULLET_FIRE);

        Vector3 direction = Quaternion.Euler(0, BaseLeft.transform.localRotation.y + transform.localRotation.y, 0) * fpLeft[LeftCount].transform.forward;
            tempBullet.GetComponent<Rigidbody>().velocity = direction * 200f;
            tempBullet.layer = 11;
        LeftCount++;
        if (LeftCount >= maxFire) {
			LeftCount = 0;
        }
        }
	}

    /// <summary>
    /// Mirrors Shoot_Left for the right gun, using fpRight and RightCount.
    /// </summary>
    void Shoot_Right()
    {
        if (gameObject.activeInHierarchy)
        {
            if (RightCount == 0)
            {
                animRight.SetTrigger("SHOOT");
            }

		GameObject tempBullet = GetPoolObject();;
		
		if( !GetComponent<AudioSource>().isPlaying ){
			GetComponent<AudioSource>().Play();
		}

		tempBullet.GetComponent<Bullet> ().SetDamage (damageCount);
		tempBullet.transform.localPosition = new Vector3 (0, 0, 0);
		tempBullet.transform.localRotation = Quaternion.identity;
		tempBullet.transform.localPosition = fpRight [RightCount].position;
		tempBullet.transform.localRotation = fpRight [RightCount].transform.rotation;

		tempBullet.SetActive (true);

		SoundManager.instance.Play3DSound (this.gameObject,SoundManager.instance.WEP_BULLET_FIRE);	

		 Vector3 direction = Quaternion.Euler(0, BaseRight.transform.localRotation.y + transform.localRotation.y, 0) *  fpRight [RightCount].transform.forward; 
		tempBullet.GetComponent<Rigidbody>().velocity = direction * 200f;
		tempBullet.layer = 11;
        RightCount++;
        if (RightCount >= maxFire) {
			RightCount = 0;
        }
        }
	}

	/// <summary>
	/// Scans the pool in order for the first inactive bullet and returns null when every pooled
	/// bullet is active.
	/// </summary>
	public GameObject GetPoolObject()
	{
		for(int i = 0; i < pooledObjectsList.Count; i++)
		{
			if (!pooledObjectsList[i].activeInHierarchy) {
				return pooledObjectsList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Detaches the bullet and deactivates it, which makes it available again to GetPoolObject.
	/// </summary>
	public void DestroyPooledObject(GameObject go)
	{
		go.transform.parent = null;
		go.SetActive (false);
	}

	/// <summary>
	/// Coroutine that returns a bullet to the pool after _waitTime seconds; it only runs when
	/// started with StartCoroutine.
	/// </summary>
	public IEnumerator DeactivateBullets(float _waitTime, GameObject bullet)
	{
		yield return new WaitForSeconds (_waitTime);
		DestroyPooledObject (bullet);
	}

	/// <summary>
	/// A call while the renderer is off shows the flash and schedules a second call 0.15 s later,
	/// which hides it. Shots are at least 0.3 s apart, so each flash ends before the next shot.
	/// </summary>
	void EffectLeft(){
		if (effectLeft.GetComponent<MeshRenderer> ().enabled) {
			effectLeft.GetComponent<MeshRenderer> ().enabled = false;
		} else {
			effectLeft.GetComponent<MeshRenderer> ().enabled = true;
			Invoke ("EffectLeft", 0.15f);
		}
	}

	void EffectRight(){
		if (effectRight.GetComponent<MeshRenderer> ().enabled) {
			effectRight.GetComponent<MeshRenderer> ().enabled = false;
		} else {
			effectRight.GetComponent<MeshRenderer> ().enabled = true;
			Invoke ("EffectRight", 0.15f);
		}
	}
}
