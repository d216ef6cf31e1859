/*
 * A mine that arms itself once it lands on an object named Road or Bridge. It then blows up the
 * first eligible car that enters it: it pushes the car, deals damage set by the upgrade level and
 * spawns a blast effect before destroying itself. A texture on its first child scrolls every
 * frame.
 */
using UnityEngine;

public class OnRoadLandMine : MonoBehaviour {

	public GameObject prefabBlast;
	public float damageCount = 10;
	private float delay = 5.0f;
	private float upFroce = 4.0f;
	private Transform tempEffect;
	private bool IsMineActive = false;

	private int key = 5;	// on Road Section
	private Vector2 uvAnimationRate = new Vector2(0.0f, 0.5f);
	private string textureName = "_MainTex";
	Vector2 uvOffset = Vector2.zero;
	void Start () {
		IsMineActive = false;
		tempEffect = transform.GetChild (0);
		int upgradeKey = UserRecord.GetOnRoadHurdleCurrent (key);
		Hurdle hurdle = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[key];
		switch (upgradeKey) {
		case 1:
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			upFroce = 4.0f;
			break;
		case 2:
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			upFroce = 5.0f;
			break;
		case 3:
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			upFroce = 6.0f;
			break;
		}
	}

	/// <summary>
	/// Freezing the body and making the collider a trigger holds the mine in place and lets cars
	/// pass into it, so OnTriggerEnter handles every later contact.
	/// </summary>
	void OnCollisionEnter(Collision collision){
		if (collision.transform.name == "Road" || collision.transform.name == "Bridge") {
			GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
			GetComponent<BoxCollider> ().isTrigger = true;
			IsMineActive = true;
		}
	}

	void OnTriggerEnter(Collider other){
		if (IsMineActive == false) {
			return;
		}
		// The Car component is looked up two levels above the collider that entered, so the
		// collider must sit at least two levels below the object that carries Car.
		if (other.transform.tag == "CAR" && other.transform.parent.parent.GetComponent<Car>() != null 
			&& (other.transform.parent.parent.GetComponent<Car>().Invincible 
			|| other.transform.parent.parent.GetComponent<Car>().raceFinish) == false) {
			Car car = other.transform.parent.parent.GetComponent<Car> ();
			Weaponry.Weapon.EffectOnHit(car.rigidBody, 100, other.ClosestPointOnBounds(transform.position));
			car.TakeDamage (damageCount, this.gameObject, false);
			// Hiding the meshes and disabling the collider stops any further triggers while the
			// blast and its sound play out.
			GetComponent<MeshRenderer>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;         
			transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;         
			Blast ();
			SoundManager.instance.Play3DSound (this.gameObject,SoundManager.instance.WEP_MINE_BLAST);
			Destroy (this.gameObject, 2);
		}
	}

	void Blast(){
		Instantiate (prefabBlast, new Vector3 (transform.position.x, transform.position.y + 2.0f, transform.position.z), Quaternion.identity);	
		Destroy (this.gameObject, 3);
	}

	/// <summary>
	/// The offset grows by 0.5 per second along v, so after two seconds it is (0, 1). It keeps
	/// growing while the renderer is off. It is written to sharedMaterial, which changes every
	/// renderer that uses that material.
	/// </summary>
	void LateUpdate()
	{
		// Fake Animation on Texture
		uvOffset += (uvAnimationRate * Time.deltaTime);   
		if (tempEffect.GetComponent<Renderer>().enabled)
		{
			tempEffect.GetComponent<Renderer>().sharedMaterial.SetTextureOffset(textureName, uvOffset);
		}
	}
}
