/*
 * Adds a hidden projectile object and launch velocity to weapons.
 */
using UnityEngine;

namespace Weaponry
{
    public abstract class ProjectileGun : Weapon
    {
        [HideInInspector]
        public GameObject projectile;
        [HideInInspector]
        public float Velocity = 40f;
    }
}
