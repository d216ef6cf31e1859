/*
 * Spins the log about its own up axis at a speed set by the upgrade level. It damages each
 * eligible car on every new collision and plays its sound at the stored volume setting.
 */
using UnityEngine;

public class OnRoadRotatingLog : MonoBehaviour {

	private AudioSource audio;

	private float delay = 5.0f;
	private float upFroce = 5.0f;
	private float RotateSpeed = 120;
	private float damageCount = 10;
	private int key = 4;	// On Road Section
	private int upgradeKey = 1;
	// Use this for initialization
	void Start () {
		// Levels 1 to 3 give 120, 150 and 180 degrees per second; other levels keep 120 and a
		// damage of 10.
		upgradeKey = UserRecord.GetOnRoadHurdleCurrent (key);
		Hurdle hurdle = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[key];
		audio = GetComponent<AudioSource> ();
		audio.clip = SoundManager.instance.WEP_ROTATE_LOG.clip;
		switch (upgradeKey) {
		case 1:
			RotateSpeed = 120;
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		case 2:
			RotateSpeed = 150;
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		case 3:
			RotateSpeed = 180;
			damageCount = hurdle.GetTotalDamage (upgradeKey);
			break;
		}
	}

	/// <summary>
	/// There is no cooldown, so every separate collision enter deals damage. The sound starts only
	/// if it is not already playing.
	/// </summary>
	void OnCollisionEnter(Collision collision){
		if (collision.collider.tag == "CAR" 
			&& collision.transform.GetComponent<Car>() != null 
			&& (collision.transform.GetComponent<Car>().Invincible 
			|| collision.transform.GetComponent<Car> ().raceFinish) == false) {
			Car car = collision.transform.GetComponent<Car> ();
			car.TakeDamage (damageCount, this.gameObject, false);
			audio.volume = UserRecord.GetSound ();
			if (!audio.isPlaying) {
				audio.Play ();
			}
		}
	}
     
    /// <summary>
    /// Time.deltaTime inside FixedUpdate returns the fixed step. At a 0.02 s step and 180 degrees
    /// per second, the log turns 3.6 degrees per physics step.
    /// </summary>
    void FixedUpdate ()
	{
		transform.Rotate (Vector3.up * RotateSpeed * Time.deltaTime, Space.Self);
	}
}
