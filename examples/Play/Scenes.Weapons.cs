// The weapons in the GamePlay scene: the mystery box PathCreater places on each road's "box" spot, the projectiles and
// effects WeaponsList hands the Turret (weapon id * 3 + level - 1), and on each car the weaponry CarWeaponsLogic
// shows (Model's child 3: weapon id, then level - 1; a weapon's child 0 holds its gun point as child 1, child 1 turns
// it), the mine's drop point and the waiting-weapon box. Their art is blank.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void Weapons(PathCreater path, CarManager cars, Transform prefabs)
    {
        // the box spot on the centre lane's middle waypoint, where the cars of every lane pass
        foreach (GameObject road in path.roadPrefab)
            road.transform.Find("box").localPosition = road.transform.Find("WaypointsCenter").GetChild(2).localPosition;
        GameObject box = Child(prefabs.gameObject, "MysteryBox", Vector3.zero);
        box.tag = "MYSTERYBOX";
        BoxCollider trigger = box.AddComponent<BoxCollider>();
        trigger.isTrigger = true;
        trigger.size = new Vector3(4f * Lane, 3f, 4f * Lane);
        Child(box, "Box", Vector3.zero);
        box.AddComponent<MysteryBoxLogic>();
        path.prefabMysteryBox = box;

        Script<WeaponsList>("WeaponsList").weaponList = Enumerable.Range(0, 30).Select(i => WeaponPrefab(i / 3, i % 3 + 1, prefabs)).ToArray();
        foreach (GameObject car in cars.playerCars.Concat(cars.aiCars)) Weaponry(car);
    }

    /// <summary>What a weapon fires or drops: a body whose collider meets the cars (the laser and flame are held by
    /// the gun point; the mine settles on the road it touches).</summary>
    static GameObject WeaponPrefab(int id, int level, Transform prefabs)
    {
        GameObject weapon = Child(prefabs.gameObject, Constant.WEAPONS_TITLE[id].Replace(" ", "") + level, Vector3.zero);
        switch (id)
        {
            case 2:
                weapon.AddComponent<Laseranim>();
                weapon.AddComponent<ParticeDestroy>();
                break;
            case 3:
                // dropped through the car's triggers, then solid, it falls (the stand-in has no gravity: its own
                // speed) onto the road, where it settles as a trigger
                Child(weapon, "Effect", Vector3.zero);
                Trigger(weapon, new Vector3(1.5f, 1f, 1.5f));
                weapon.AddComponent<Rigidbody>().velocity = Vector3.down;
                weapon.AddComponent<WeaponsLandMine>();
                break;
            case 5:
                Trigger(weapon, new Vector3(6f, 8f, 6f));
                weapon.AddComponent<Oilspill>();
                break;
            case 6:
                weapon.AddComponent<ParticleSystem>();
                weapon.AddComponent<WeaponFlameThrower>();
                break;
            case 4:
            case 7:
            case 8:
            case 9:
                Trigger(weapon, new Vector3(0.5f, 0.5f, 0.5f));
                if (id != 7) weapon.AddComponent<Rigidbody>();
                if (id == 7) weapon.AddComponent<HomingMissile>();
                if (id == 9) weapon.AddComponent<Iceball>();
                else weapon.AddComponent<Projectile>();
                break;
        }
        return weapon;
    }

    static void Trigger(GameObject go, Vector3 size)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = size;
    }

    /// <summary>A car's weapons, hidden until a mystery box gives one; the gun points over the roof, the flame
    /// thrower's flame colliders (off until it fires) under its gun point, ahead, and at level 3 also behind.</summary>
    static void Weaponry(GameObject car)
    {
        Transform weaponry = car.transform.GetChild(0).GetChild(3);
        weaponry.name = "Weaponry";
        for (int id = 0; id < 10; id++)
            for (int level = 1; level <= 3; level++)
            {
                Transform weapon = weaponry.GetChild(id).GetChild(level - 1);
                weapon.gameObject.SetActive(false);
                Transform gunPoint = weapon.GetChild(0).GetChild(1);
                gunPoint.name = "GunPoint";
                gunPoint.localPosition = new Vector3(0f, 1f, 0f);
                if (id != 6) continue;
                foreach (float side in level == 3 ? new[] { 1f, -1f } : new[] { 1f })
                {
                    GameObject flame = Child(gunPoint.gameObject, "Flame", Vector3.zero);
                    BoxCollider box = flame.AddComponent<BoxCollider>();
                    box.enabled = false;
                    box.center = new Vector3(0f, 0f, 5f * side);
                    box.size = new Vector3(4f, 3f, 10f);
                    flame.AddComponent<FlameThrow>();
                }
            }
        car.GetComponent<CarWeaponsLogic>().shootPointMine = Child(car, "ShootPointMine", new Vector3(0f, 0.5f, -4f));
        GameObject waiting = Child(Child(car, "WaitingWeaponsBox", new Vector3(0f, 2f, 0f)), "Box", Vector3.zero);
        waiting.AddComponent<MeshRenderer>();
        waiting.AddComponent<BoxCollider>().enabled = false;
        car.GetComponent<CarWeaponsLogic>().WaitingWeaponsBox = waiting.transform.parent.gameObject;
    }
}
