using UnityEngine;

public class OffRoadHammer : MonoBehaviour 
{
    int key = 3;
    public GameObject prefabEffect;
    float damageCount = 10.0f;
    bool IsWait;
    int upgradeKey = 1;
    // Use this for initialization
    void Start () 
    {
        IsWait = false;
        upgradeKey = UserRecord.GetOffRoadHurdleCurrent(key);
        Hurdle hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[key];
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

	void OnCollisionEnter (Collision collision)
	{
		if (collision.collider.tag == "CAR" && collision.transform.GetComponent<Car> () != null && !collision.transform.GetComponent<Car> ().Invincible && !collision.transform.GetComponent<Car> ().raceFinish && !IsWait) 
		{
			SoundManager.instance.Play3DSound (gameObject, SoundManager.instance.WEP_HAMMER_HIT);
			Car car = collision.transform.GetComponent<Car> ();
            car.TakeDamage(damageCount, gameObject, false, false);
			Effect (collision);
            IsWait = true;
            Invoke("SetWaitFlag", 1);
		}
	}
    void SetWaitFlag()
    {
        IsWait = false;
    }
	void Effect(Collision collision)
	{
		//get the contact point of the first collision
		var contactPoint = collision.contacts[0];
		//get the rotation as a quaternion of a vector pointing up and the surface normal which is what we collided with
		var rot = Quaternion.FromToRotation(Vector3.up, contactPoint.normal);
		//get your location at the collision point
		var pos = contactPoint.point;
		//Instantiate our dust at the collision point
		var dust = Instantiate(prefabEffect, pos, rot);
		//parent the particle system to whatever it collided with so it stays with the object
		dust.transform.parent = collision.transform;
		//destroy the dust after two seconds
		Destroy(dust, 2);
	}
}
