/*
 * Fires two opposing banks of laser emitters in turn, with the number of emitters per bank set by
 * the stored upgrade level for hurdle key 8. Start caches the first two children as the left and
 * right banks, reads the level and starts a looping laser sound on this object. It also schedules
 * LaserLogic to run at once and then every 3 seconds. Each tick, the parity of count decides which
 * bank gets RayLogic(true) and which gets RayLogic(false), so the active side swaps on every tick.
 */
using UnityEngine;

public class OFFROAD_LASER_Manager : MonoBehaviour
{
	/// <summary>
	/// Hurdle index passed to UserRecord.GetOffRoadHurdleCurrent to look up this trap's upgrade
	/// level.
	/// </summary>
	int key = 8;
	Transform laserLeft;
	Transform laserRight;
    /// <summary>
    /// Number of LaserLogic ticks so far; its parity picks which bank is switched on.
    /// </summary>
    int count;
    int upgradeKey;
    public GameObject Baseleft;
    public GameObject Baseright;
    void Start()
    {
        upgradeKey = UserRecord.GetOffRoadHurdleCurrent(key);
        // Child index 0 is treated as the left bank and index 1 as the right, so the prefab must
        // keep that order and have at least two children.
        laserLeft = transform.GetChild (0);
        laserRight = transform.GetChild (1);
        // The first tick runs at 0 s with count 0 (left true, right false); the tick at 3 s has
        // count 1 and reverses that, and so on.
        InvokeRepeating ("LaserLogic", 0f, 3f);
		SoundManager.instance.Play3DSoundLoop (gameObject, SoundManager.instance.WEP_LASER_LOOP);
	}
    void LaserLogic()
    {
        if (count % 2 == 0)
		{
            // Levels 1, 2 and 3 drive one, two and three emitters per bank; any other level
            // matches no case and changes nothing, though count still advances.
            switch (upgradeKey)
            {
                case 1:
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Offroad_laser>().RayLogic(true);
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Offroad_laser>().RayLogic(false);
                    break;
                case 2:
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Offroad_laser>().RayLogic(true);
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Offroad_laser>().RayLogic(true);

                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Offroad_laser>().RayLogic(false);
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Offroad_laser>().RayLogic(false);
                    break;
                case 3:
                    // Level 3 emitters sit two levels deeper in the hierarchy than the level 1 and
                    // 2 emitters, under GetChild(0).GetChild(0), so each level expects its own
                    // prefab layout.
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(0).GetComponent<Offroad_laser>().RayLogic(true);
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(1).GetComponent<Offroad_laser>().RayLogic(true);
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(2).GetComponent<Offroad_laser>().RayLogic(true);

                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(0).GetComponent<Offroad_laser>().RayLogic(false);
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(1).GetComponent<Offroad_laser>().RayLogic(false);
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(2).GetComponent<Offroad_laser>().RayLogic(false);
                    break;
            }
        }
		else
		{
            // Mirror of the even branch: the same emitters per level get the opposite flag, so the
            // right bank is on and the left is off.
            switch (upgradeKey)
            {
                case 1:
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Offroad_laser>().RayLogic(false);
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Offroad_laser>().RayLogic(true);
                    break;
                case 2:
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Offroad_laser>().RayLogic(false);
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Offroad_laser>().RayLogic(false);
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Offroad_laser>().RayLogic(true);
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Offroad_laser>().RayLogic(true);
                    break;
                case 3:
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(0).GetComponent<Offroad_laser>().RayLogic(true);
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(1).GetComponent<Offroad_laser>().RayLogic(true);
                    laserRight.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(2).GetComponent<Offroad_laser>().RayLogic(true);

                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(0).GetComponent<Offroad_laser>().RayLogic(false);
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(1).GetComponent<Offroad_laser>().RayLogic(false);
                    laserLeft.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetChild(2).GetComponent<Offroad_laser>().RayLogic(false);
                    break;
            }
        }
        count++;
    }
}
