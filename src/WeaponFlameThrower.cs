using UnityEngine;

public class WeaponFlameThrower : MonoBehaviour
{
    float damageCount; //Weapon damage value
    float Duration;
    int flamecount;

    GameObject Playercar; //For keeping track of who shooting the weapon

    Transform parentobj;
    Collider thiscollider;

    #region InitializeMethods

    internal void SetWeaponDeamage(float damage, float duration, int count, GameObject _Player)
    {
        damageCount = damage;
        Duration = duration;
        flamecount = count;
        Playercar = _Player;

        parentobj = this.gameObject.transform.parent;
        thiscollider = parentobj.GetChild(0).GetComponent<Collider>();

        ColActive();
        Invoke("SelfDestroy", Duration);
    }

    void SelfDestroy()
    {
        if (parentobj != null)
        {
            thiscollider.enabled = false;
            thiscollider.isTrigger = false;
            if (flamecount == 2)
            {
                parentobj.GetChild(1).GetComponent<Collider>().enabled = false;
                parentobj.GetChild(1).GetComponent<Collider>().isTrigger = false;
            }
        }
        Destroy(this.gameObject);
    }
    #endregion

    void ColActive()
    {
        if (parentobj.childCount == 2)
        {
            thiscollider.enabled = true;
            thiscollider.isTrigger = true;
            parentobj.GetChild(0).GetComponent<FlameThrow>().SetDamage(damageCount, Duration, Playercar);
        }
        else if (parentobj.childCount == 4)
        {
            for (int i = 0; i < 2; i++)
            {
                parentobj.GetChild(i).GetComponent<Collider>().enabled = true;
                parentobj.GetChild(i).GetComponent<Collider>().isTrigger = true;
                parentobj.GetChild(i).GetComponent<FlameThrow>().SetDamage(damageCount, Duration, Playercar);
            }
        }
    }
}
