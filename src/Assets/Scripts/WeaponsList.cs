/*
 * Finds a weapon's prefab in a flat inspector array that holds three upgrade variants per weapon,
 * through a static instance set in Start.
 */
using UnityEngine;

public class WeaponsList : MonoBehaviour
{
    public static WeaponsList instance;
    public GameObject[] weaponList;
  
    void Start()
    {
        instance = this;
    }

    public GameObject GetWeapon(int weaponId, int upgradeId)
    {
        int index = 0;
        // upgradeId 1 to 3 picks offset 0 to 2, so weapon 2 at upgrade 3 is index 8. Any other
        // upgradeId leaves index 0.
        switch (upgradeId)
        {
            case 1:
                index = weaponId * 3;
                break;
            case 2:
                index = (weaponId * 3) + 1;
                break;
            case 3:
                index = (weaponId * 3) + 2;
                break;
        }
        return weaponList[index];
    }
}
