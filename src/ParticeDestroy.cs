/*
 * Removes a spawned effect object after a delay, first resetting any laser on it and clearing its
 * parent car's burning flag.
 */
using UnityEngine;

public class ParticeDestroy : MonoBehaviour
{
	private float Delay = 3f;

	private Laseranim laser;

	private Car parentCar;

	internal void SetParticleData(float value)
	{
		Delay = value;
		laser = base.gameObject.GetComponent<Laseranim>();
		parentCar = base.gameObject.transform.parent.GetComponent<Car>();
		Invoke("Destroyparticle", Delay);
	}

	private void Destroyparticle()
	{
		if (laser != null)
		{
			laser.Resetlaser();
		}
		// With no parent, only the laser reset runs and the object stays.
		if (base.gameObject.transform.parent != null)
		{
			if (parentCar && parentCar.IsBurning)
			{
				parentCar.IsBurning = false;
			}
			Object.Destroy(base.gameObject);
		}
	}
}
