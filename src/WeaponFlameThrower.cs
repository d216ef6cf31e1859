/*
 * Switches on the flame colliders under this object's parent for a set time, hands each FlameThrow
 * the damage, duration and shooter, then switches them off and destroys itself. SetWeaponDeamage
 * must be called first, because it caches the parent and its first child's collider, which
 * ColActive and SelfDestroy both use.
 */
using UnityEngine;

public class WeaponFlameThrower : MonoBehaviour
{
    float damageCount; //Weapon damage value
    float Duration;
    int flamecount;

    GameObject Playercar; //For keeping track of who shooting the weapon

    Transform gunPoint;
    Collider firstFlameCollider;

    #region InitializeMethods

    internal void SetWeaponDeamage(float damage, float duration, int count, GameObject _Player)
    {
        damageCount = damage;
        Duration = duration;
        flamecount = count;
        Playercar = _Player;

        gunPoint = this.gameObject.transform.parent;
        firstFlameCollider = gunPoint.GetChild(0).GetComponent<Collider>();

        ColActive();
        // SelfDestroy runs Duration seconds later and undoes what ColActive switched on.
        Invoke("SelfDestroy", Duration);
    }

    void SelfDestroy()
    {
        if (gunPoint != null)
        {
            firstFlameCollider.enabled = false;
            firstFlameCollider.isTrigger = false;
            // The second collider is switched off only when count was 2, whatever child count
            // ColActive saw.
            if (flamecount == 2)
            {
                gunPoint.GetChild(1).GetComponent<Collider>().enabled = false;
                gunPoint.GetChild(1).GetComponent<Collider>().isTrigger = false;
            }
        }
        Destroy(this.gameObject);
    }
    #endregion

    void ColActive()
    {
        // A parent with two children arms one flame, and one with four arms the first two. Any
        // other count arms none.
        if (gunPoint.childCount == 2)
        {
            firstFlameCollider.enabled = true;
            firstFlameCollider.isTrigger = true;
            gunPoint.GetChild(0).GetComponent<FlameThrow>().SetDamage(damageCount, Duration, Playercar);
        }
        else if (gunPoint.childCount == 4)
        {
            for (int i = 0; i < 2; i++)
            {
                gunPoint.GetChild(i).GetComponent<Collider>().enabled = true;
                gunPoint.GetChild(i).GetComponent<Collider>().isTrigger = true;
                gunPoint.GetChild(i).GetComponent<FlameThrow>().SetDamage(damageCount, Duration, Playercar);
            }
        }
    }
}
