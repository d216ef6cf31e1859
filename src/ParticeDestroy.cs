using UnityEngine;

public class ParticeDestroy : MonoBehaviour
{
	private float Delay = 3f;

	private Laseranim tempLaser;

	private Car tempcar;

	internal void SetParticleData(float value)
	{
		Delay = value;
		tempLaser = base.gameObject.GetComponent<Laseranim>();
		tempcar = base.gameObject.transform.parent.GetComponent<Car>();
		Invoke("Destroyparticle", Delay);
	}

	private void Destroyparticle()
	{
		if (tempLaser != null)
		{
			tempLaser.Resetlaser();
		}
		if (base.gameObject.transform.parent != null)
		{
			if ((bool)tempcar && tempcar.IsBurning)
			{
				tempcar.IsBurning = false;
			}
			Object.Destroy(base.gameObject);
		}
	}
}
