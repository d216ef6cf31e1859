/*
 * Alternates two flame throwers every 3 seconds, with the number of particle systems per side set
 * by the upgrade level for hurdle key 4. Each cycle plays one side's particles and, 0.8 s later,
 * turns on that side's box collider and turns off the other. FlamThrowerLogic reschedules itself,
 * so one call from Start keeps the cycle going. Start also sets the static instance and derives
 * damageCount from the hurdle's total damage.
 */
using UnityEngine;

public class OffRoadFlamThrower : MonoBehaviour 
{
    int key = 4;
    public static OffRoadFlamThrower instance;
    int count;
    public BoxCollider[] boxCollidr;
    /// <summary>
    /// Stays 10 unless the level is 1 to 3; then it becomes total damage / 60, so a total of 120
    /// gives 2.
    /// </summary>
    public float damageCount = 10.0f;
    int upgradeKey = 1;
    // Use this for initialization
    void Start () 
    {
        instance = this;
        count = 0;
        upgradeKey = UserRecord.GetOffRoadHurdleCurrent(key);
        Hurdle hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[key];
        // The first cycle starts before damageCount is set, but no collider is switched on until
        // 0.8 s later.
        FlamThrowerLogic ();
        switch (upgradeKey)
        {
            case 1:
                damageCount = hurdle.GetTotalDamage(upgradeKey) / 60f;
                break;
            case 2:
                damageCount = hurdle.GetTotalDamage(upgradeKey) / 60f;
                break;
            case 3:
                damageCount = hurdle.GetTotalDamage(upgradeKey) / 60f;
                break;
        }
    }
    void FlamThrowerLogic()
    {
        if (count % 2 == 0)
        {
            switch (upgradeKey)
            {
                case 1:
                    // The level 1 particle system sits one level deeper than the ones used for
                    // levels 2 and 3.
                    transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<ParticleSystem>().Play();
                    break;
                case 2:
                    transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<ParticleSystem>().Play();
                    transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<ParticleSystem>().Play();
                    break;
                case 3:
                    transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<ParticleSystem>().Play();
                    transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<ParticleSystem>().Play();
                    transform.GetChild(0).GetChild(0).GetChild(2).GetComponent<ParticleSystem>().Play();
                    break;
            }
            // boxCollidr[0] belongs to child 0, so the array needs at least two entries.
            Invoke("LeftOn", 0.8f);
        }
        else
        {
            switch (upgradeKey)
            {
                case 1:
                    transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<ParticleSystem>().Play();
                    break;
                case 2:
                    transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<ParticleSystem>().Play();
                    transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<ParticleSystem>().Play();
                    break;
                case 3:
                    transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<ParticleSystem>().Play();
                    transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<ParticleSystem>().Play();
                    transform.GetChild(1).GetChild(0).GetChild(2).GetComponent<ParticleSystem>().Play();
                    break;
            }
            Invoke("RightOn", 0.8f);
        }
        count++;
        // Timeline: at 0 s child 0 plays, at 0.8 s collider 0 turns on; at 3 s child 1 plays, at
        // 3.8 s collider 1 turns on and collider 0 turns off.
        Invoke("FlamThrowerLogic", 3f);
    }

    void LeftOn()
    {
        boxCollidr[0].enabled = true;
        boxCollidr[1].enabled = false;
    }
    void RightOn()
    {
        boxCollidr[1].enabled = true;
        boxCollidr[0].enabled = false;
    }
}
