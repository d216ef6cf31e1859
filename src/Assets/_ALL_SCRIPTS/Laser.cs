/*
 * Beam hurdle that reads its range and damage from the stored upgrade level, then each frame grows
 * or shrinks three line renderers, raycasts for cars while active and scrolls their textures.
 * RayLogic sets isGrow, and Update compares it with Counter: a grow coroutine starts only when
 * Counter is 0 and a shrink only when it is 1, each moving Counter by one. Startlaser sets isHit,
 * which makes Update call RaycastLogic every frame; Stoplaser clears it and hides the hit and
 * muzzle effects.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class Offroad_laser : MonoBehaviour {
	public float damageCount = 10f;
	public bool isGrow;
	public bool isHit;
	RaycastHit hit;
	private int key = 8;
	public float Range;
	private int upgradeKey;
	public List<Lasertexture> textureLaser = new List<Lasertexture>();
	public LineRenderer mainparentlaser;
	public LineRenderer Parentlaser;
	public LineRenderer Childlaser;
	public GameObject muzzleflash;
	public GameObject Hitparticle;
	public bool shoot;
	public Vector3 Startpoint;
	public Vector3 EndPoint;
	public Vector3 Defaultrange;
	public bool isShootnow;
	public int Counter = -1;
	void Start()
	{
		upgradeKey = UserRecord.GetOffRoadHurdleCurrent (key);
		Hurdle hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[key];
		Range = hurdle.GetTotalRange (upgradeKey);
		// Levels 1 to 3 split the total damage by 60 because RaycastLogic applies it once per
		// frame of contact; a total of 120 gives 2 per frame. Any other level keeps the field's
		// value.
		switch (upgradeKey) {
		case 1:
			damageCount = hurdle.GetTotalDamage (upgradeKey)/60f;
			break;
		case 2:
			damageCount = hurdle.GetTotalDamage (upgradeKey)/60f;
			break;
		case 3:
			damageCount = hurdle.GetTotalDamage (upgradeKey)/60f;
			break;
		}
	}

	void Update () {
		if (isGrow && Counter ==0) {
			StartCoroutine (Startlaser ());
			Counter++;
		}	else if (!isGrow && Counter ==1){
			StartCoroutine (Stoplaser ());
			Counter--;
		}


		if (isHit) {
			RaycastLogic ();
		} else {
			if (Hitparticle.activeSelf) {
				Hitparticle.SetActive (false);
			}
		}
		SetMaterials_Prop ();
	}

	public void RayLogic(bool isGrow) {
		this.isGrow = isGrow;
	}

	IEnumerator Startlaser()
	{
		isHit = true;
		float Timer = 0;
		muzzleflash.SetActive (true);

		// Timer is the beam length along local x and advances by twice EndPoint.x per second, the
		// last hit distance; with EndPoint.x of 5 the beam reaches 10 in one second.
		while (Timer < 10f)
		{
			mainparentlaser.SetPosition (1, new Vector3 (0, 0, 0));
			Parentlaser.SetPosition (1, new Vector3 (0, 0, 0));
			Childlaser.SetPosition (1, new Vector3 (0, 0, 0));
			mainparentlaser.SetPosition (1, new Vector3 (Timer, 0, 0));
			Parentlaser.SetPosition (1, new Vector3 (Timer, 0, 0));
			Childlaser.SetPosition (1, new Vector3 (Timer, 0, 0));
			Timer += Time.deltaTime * EndPoint.x*2;
			// The object three levels down the first-child chain is moved to the beam tip and
			// shown.
			gameObject.transform.GetChild (0).GetChild (0).GetChild (0).localPosition = new Vector3 (0, 0, 0);
			gameObject.transform.GetChild (0).GetChild (0).GetChild (0).localPosition = new Vector3 (mainparentlaser.GetPosition (1).x, 0, 0);
			gameObject.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (true);
			yield return null;
		}
		// Ending with StopAllCoroutines also stops any other coroutine still running on this
		// component.
		StopAllCoroutines ();
	}

	IEnumerator Stoplaser()
	{
		isHit = false;
		float Timer = 10f;

		while (Timer > 0)
		{
			mainparentlaser.SetPosition (1, new Vector3 (Timer, 0, 0));
			Parentlaser.SetPosition (1, new Vector3 (Timer, 0, 0));
			Childlaser.SetPosition (1, new Vector3 (Timer, 0, 0));
			Timer -= Time.deltaTime * EndPoint.x*2;
			gameObject.transform.GetChild (0).GetChild (0).GetChild (0).localPosition = new Vector3 (0, 0, 0);
			gameObject.transform.GetChild (0).GetChild (0).GetChild (0).localPosition = new Vector3 (mainparentlaser.GetPosition (1).x, 0, 0);
			gameObject.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (false);
			yield return null;
		}
		if (Hitparticle.activeSelf) {
			Hitparticle.SetActive (false);
		}
		muzzleflash.SetActive (false);
		StopAllCoroutines ();
	}
	void RaycastLogic()
	{
		Transform rayOrigin = gameObject.transform.GetChild(1).gameObject.transform;

		// Only hits within Range count; a miss leaves the beam and hit particle as they were.
		if (Physics.Raycast(rayOrigin.position, rayOrigin.forward, out hit,Range))
		{
			if (hit.collider.tag == "CAR" && hit.collider.transform.parent.parent.GetComponent<Car>() != null
				&& hit.collider.transform.parent.parent.GetComponent<Car> ().Invincible != true
				&& hit.collider.transform.parent.parent.GetComponent<Car> ().raceFinish != true) 
			{
				// The beam is shortened to the hit distance and the hit particle is placed on the
				// contact point.
				EndPoint = new Vector3 (hit.distance, 0, 0);
				mainparentlaser.SetPosition (1, new Vector3 (EndPoint.x, 0, 0));
				Parentlaser.SetPosition (1, new Vector3 (EndPoint.x, 0, 0));
				Childlaser.SetPosition (1, new Vector3 (EndPoint.x, 0, 0));
				gameObject.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (true);
				gameObject.transform.GetChild (0).GetChild (0).GetChild (0).localPosition = new Vector3 (mainparentlaser.GetPosition (1).x, 0, 0);
				if (!Hitparticle.activeSelf) {
					Hitparticle.SetActive (true);
				}
				Hitparticle.transform.position = hit.point;
				hit.transform.GetComponent<Car> ().TakeDamage (damageCount, gameObject, false, false);
			}else
			{
				if (Hitparticle.activeSelf) {
					Hitparticle.SetActive (false);
				}
			}
		}
	}
	void SetMaterials_Prop()
	{
		Material matMain = mainparentlaser.GetComponent<LineRenderer> ().material;
		Material matParent = Parentlaser.GetComponent<LineRenderer> ().material;
		Material matChild = Childlaser.GetComponent<LineRenderer> ().material;
		// Offsets are reset once past -100 so the value stays bounded; the child strip scrolls at
		// 5 units per second against 2 for the others.
		if (matMain.mainTextureOffset.x < -100) {
			matMain.mainTextureOffset = new Vector2 (0, 0);
		}
		matMain.mainTextureOffset -= new Vector2(Time.deltaTime*2,0);
		if (matParent.mainTextureOffset.x < -100) {
			matParent.mainTextureOffset = new Vector2 (0, 0);
		}
		matParent.mainTextureOffset -= new Vector2(Time.deltaTime*2,0);
		if (matChild.mainTextureOffset.x < -100) {
			matChild.mainTextureOffset = new Vector2 (0, 0);
		}
		matChild.mainTextureOffset -= new Vector2(Time.deltaTime*5,0);
	}
}
