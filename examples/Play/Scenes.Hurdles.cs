// The GamePlay scene's hurdles: the prefabs PathCreater.GetHurdle places (hurdleOnRoad, hurdleOffRoad, index
// id * 3 + level - 1), each with its Armory script and the colliders, parts and bullets the script uses; and the two
// spots on each road prefab where PathCreater puts them (GameObject_O, GameObject_F), on the centre lane between its
// waypoints, so that a car running the road meets them. A hurdle's parts cover the road's three lanes (5 apart); its
// art is blank.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    const int HurdleSlots = 30;

    static void Hurdles(PathCreater path, Transform prefabs)
    {
        foreach (GameObject road in path.roadPrefab)
        {
            Transform centre = road.transform.Find("WaypointsCenter");
            road.transform.Find("GameObject_O").localPosition = (centre.GetChild(1).localPosition + centre.GetChild(2).localPosition) / 2f;
            road.transform.Find("GameObject_F").localPosition = (centre.GetChild(3).localPosition + centre.GetChild(4).localPosition) / 2f;
        }
        path.hurdleOnRoad = Enumerable.Range(0, HurdleSlots).Select(i => HurdlePrefab(OnRoadHurdle, i / 3, i % 3 + 1, 5, prefabs)).ToArray();
        path.hurdleOffRoad = Enumerable.Range(0, HurdleSlots).Select(i => HurdlePrefab(OffRoadHurdle, i / 3, i % 3 + 1, 8, prefabs)).ToArray();
    }

    static GameObject HurdlePrefab(Action<GameObject, int, int> make, int id, int level, int kinds, Transform prefabs)
    {
        GameObject hurdle = Host.Blank("Hurdle" + id + "_" + level);
        hurdle.transform.SetParent(prefabs, false);
        if (id >= 1 && id <= kinds) make(hurdle, id, level);
        return hurdle;
    }

    /// <summary>1 wooden box, 2 barrel, 3 log (pushed by the car that hits them), 4 rotating log, 5 land mine (it
    /// settles on the Road and turns into a trigger).</summary>
    static void OnRoadHurdle(GameObject hurdle, int id, int level)
    {
        Vector3 size = new Vector3(12f, 3f, 12f);
        switch (id)
        {
            case 1: hurdle.AddComponent<OnRoadWoodenBox>(); break;
            case 2: hurdle.AddComponent<OnRoadWoodenBarrel>(); break;
            case 3: hurdle.AddComponent<OnRoadWoodenLog>(); size = new Vector3(14f, 2f, 3f); break;
            case 4: hurdle.AddComponent<OnRoadRotatingLog>(); hurdle.AddComponent<AudioSource>(); size = new Vector3(14f, 2f, 2f); break;
            case 5: hurdle.AddComponent<OnRoadLandMine>(); hurdle.AddComponent<MeshRenderer>(); Child(hurdle, "Light", Vector3.zero).AddComponent<MeshRenderer>(); break;
        }
        if (id != 4) hurdle.AddComponent<Rigidbody>();
        hurdle.AddComponent<BoxCollider>().size = size;
    }

    /// <summary>1 machine gun, 6 cannon, 7 crossbow: two bases that Armory_AI turns to the car in range, each with its
    /// fire points, and a pool of Bullets; 2 pendulum, 3 hammer, 5 spring box: a part the car runs into; 4 flame thrower:
    /// two flames, one burning at a time; 8 laser: two beams across the road, one of them on at a time.</summary>
    static void OffRoadHurdle(GameObject hurdle, int id, int level)
    {
        switch (id)
        {
            case 1:
                OffRoadMachineGun gun = hurdle.AddComponent<OffRoadMachineGun>();
                gun.PoolePrefab = BulletPrefab(hurdle, "bullet");
                gun.PooledAmount = 10;
                gun.BaseLeft = GunBase(hurdle, "BaseLeft", -1f);
                gun.BaseRight = GunBase(hurdle, "BaseRight", 1f);
                gun.fpLeft = Enumerable.Range(0, 10).Select(i => FirePoint(gun.BaseLeft)).ToArray();
                gun.fpRight = Enumerable.Range(0, 10).Select(i => FirePoint(gun.BaseRight)).ToArray();
                break;
            case 2: hurdle.AddComponent<OffRoadPendulum>(); hurdle.AddComponent<BoxCollider>().size = new Vector3(12f, 3f, 12f); break;
            case 3: hurdle.AddComponent<OffRoadHammer>(); hurdle.AddComponent<BoxCollider>().size = new Vector3(12f, 3f, 12f); break;
            case 4:
                OffRoadFlamThrower flame = hurdle.AddComponent<OffRoadFlamThrower>();
                flame.boxCollidr = new[] { "FlameLeft", "FlameRight" }.Select(name =>
                {
                    GameObject part = Child(hurdle, name, Vector3.zero);
                    part.AddComponent<OffRoadFlame>();
                    BoxCollider box = part.AddComponent<BoxCollider>();
                    box.size = new Vector3(12f, 3f, 12f);
                    box.isTrigger = true;
                    box.enabled = false;
                    return box;
                }).ToArray();
                break;
            case 5: hurdle.AddComponent<OffRoadSpringBox>(); hurdle.AddComponent<BoxCollider>().size = new Vector3(12f, 3f, 12f); break;
            case 6:
                OffRoadCannon cannon = hurdle.AddComponent<OffRoadCannon>();
                cannon.PoolePrefab = BulletPrefab(hurdle, "cannonBall");
                cannon.PooledAmount = 5;
                cannon.BaseLeft = GunBase(hurdle, "BaseLeft", -1f);
                cannon.BaseRight = GunBase(hurdle, "BaseRight", 1f);
                cannon.fpLeft = FirePoint(cannon.BaseLeft);
                cannon.fpRight = FirePoint(cannon.BaseRight);
                cannon.gunLeft = cannon.BaseLeft.transform;
                cannon.gunRight = cannon.BaseRight.transform;
                break;
            case 7:
                OffRoadCrossBow bow = hurdle.AddComponent<OffRoadCrossBow>();
                bow.PoolePrefab = BulletPrefab(hurdle, "crossBowBall");
                bow.PooledAmount = 5;
                bow.BaseLeft = GunBase(hurdle, "BaseLeft", -1f);
                bow.BaseRight = GunBase(hurdle, "BaseRight", 1f);
                bow.fpLeft = FirePoint(bow.BaseLeft);
                bow.fpRight = FirePoint(bow.BaseRight);
                bow.bowLeft = bow.BaseLeft.transform;
                bow.bowRight = bow.BaseRight.transform;
                break;
            case 8:
                hurdle.AddComponent<OFFROAD_LASER_Manager>();
                LaserSide(Child(hurdle, "LaserLeft", Vector3.zero), level, Quaternion.identity);
                LaserSide(Child(hurdle, "LaserRight", Vector3.zero), level, Quaternion.Euler(0f, 90f, 0f));
                break;
        }
    }

    static GameObject GunBase(GameObject hurdle, string name, float side)
    {
        GameObject gunBase = Child(hurdle, name, new Vector3(side, 0f, 0f));
        gunBase.AddComponent<Armory_AI>();
        return gunBase;
    }

    static Transform FirePoint(GameObject gunBase) { return Child(gunBase, "FirePoint", new Vector3(0f, 0.5f, 1f)).transform; }

    /// <summary>A pooled shot: a Bullet of its kind (bullet, cannonBall or crossBowBall) on a trigger box as long as
    /// its flight in one physics step (200 a second), and a Rigidbody that its velocity moves.</summary>
    static GameObject BulletPrefab(GameObject hurdle, string kind)
    {
        GameObject shot = Host.Blank("Bullet");
        shot.transform.SetParent(hurdle.transform.parent, false);
        Bullet bullet = shot.AddComponent<Bullet>();
        bullet.bullet = kind == "bullet";
        bullet.cannonBall = kind == "cannonBall";
        bullet.crossBowBall = kind == "crossBowBall";
        shot.AddComponent<Rigidbody>();
        BoxCollider box = shot.AddComponent<BoxCollider>();
        box.size = new Vector3(0.5f, 0.5f, 4f);
        box.isTrigger = true;
        return shot;
    }

    /// <summary>One side of the laser: its beams (one at level 1, two at level 2, three deeper at level 3, where
    /// OFFROAD_LASER_Manager finds them), each an Offroad_laser whose child 1 sends its ray across the road, from
    /// 9 before the hurdle.</summary>
    static void LaserSide(GameObject side, int level, Quaternion across)
    {
        Transform holder = Child(Child(side, "0", Vector3.zero), "0", Vector3.zero).transform;
        if (level == 3) holder = Child(Child(holder.gameObject, "0", Vector3.zero), "0", Vector3.zero).transform;
        for (int i = 0; i < level; i++)
        {
            GameObject beam = Child(holder.gameObject, "Laser" + i, Vector3.zero);
            beam.AddComponent<Offroad_laser>().Counter = 0;
            Child(Child(Child(beam, "0", Vector3.zero), "0", Vector3.zero), "HitEnd", Vector3.zero);
            Transform ray = Child(beam, "Ray", across * new Vector3(0f, 0.5f, -9f)).transform;
            ray.localRotation = across;
        }
    }
}
