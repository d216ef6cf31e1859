// The GamePlay scene: the race. PathCreater lays the road prefabs on the 4 x 5 grid, CarManager puts the car prefabs
// on the lanes' first waypoints, and the HUD (GamePlayUI, GameEvent, MainHud, UpgradeManager) shows the race and its
// result. The prefabs are kept under an inactive "Prefabs" object, as assets outside the scene; their art is blank.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    const float Half = 98.8f, Lane = 5f, BridgeHeight = 8f;
    const int RoadKinds = 99, WaypointsPerRoad = 5;

    // the two sides each road kind joins (GridManager.GetId's kinds 1-28, as Roads_Manager.Path_Creator sets them from
    // the drawn moves): L, R = the cells -1, +1; D, U = -5, +5; corners as two sides
    static readonly string[] RoadSides = { "", "L R", "U D", "LD RU", "RD LU", "U R", "U L", "R D", "L D",
        "L LU", "L LD", "U LU", "U RU", "D LD", "D RD", "R RU", "R RD", "L RD", "L RU", "U RD", "U LD", "D RU", "D LU",
        "R LD", "R LU", "LD RD", "RD RU", "LD LU", "LU RU" };

    // the crossings 29-98: the two kinds Roads_Manager.Crossroads_Activator joins on one cell, the one that runs on the
    // road and the one that passes over the bridge (the way MenuEvent.CheckIsRoad takes for the bridge)
    static readonly int[] CrossingRoad = { 2, 4, 3, 4, 24, 20, 17, 21, 20, 17, 21, 24, 4, 3, 23, 19, 18, 22, 19, 18, 22, 23,
        24, 21, 17, 20, 18, 22, 19, 23, 24, 21, 20, 17, 6, 5, 8, 7, 7, 8, 6, 5, 8, 7, 6, 5, 2, 2, 1, 1, 21, 22, 18, 24, 20,
        19, 17, 23, 7, 8, 6, 5, 5, 6, 8, 7, 21, 24, 20, 17 };
    static readonly int[] CrossingBridge = { 1, 3, 1, 2, 3, 4, 3, 4, 1, 2, 1, 2, 1, 2, 4, 3, 4, 3, 1, 2, 1, 2, 20, 24, 21,
        17, 19, 18, 23, 22, 19, 23, 18, 22, 22, 21, 23, 19, 17, 20, 24, 18, 3, 4, 4, 3, 25, 28, 27, 26, 25, 25, 27, 26, 28,
        28, 27, 26, 25, 25, 27, 26, 28, 28, 27, 26, 19, 18, 22, 23 };

    // the entries and exits PathCreater.SetArrowNavigationMaterial takes a road's waypoints in reverse for
    static readonly string[] ReversedWays = { "L_R", "R_D", "D_L", "U_R", "L_U", "D_U", "RD_LU", "LU_LD", "RU_LU", "LD_RD",
        "LD_RU", "RD_RU", "L_RD", "L_RU", "L_LD", "L_LU", "R_LU", "R_LD", "R_RU", "R_RD", "U_LD", "U_RD", "U_RU", "U_LU",
        "D_RU", "D_LU", "D_LD", "D_RD" };

    static void GamePlay()
    {
        Transform prefabs = new GameObject("Prefabs").transform;
        prefabs.gameObject.SetActive(false);

        PathCreater path = Script<PathCreater>("PathCreater");
        path.roadPrefab = Enumerable.Range(0, RoadKinds).Select(kind => RoadPrefab(kind, prefabs)).ToArray();
        Hurdles(path, prefabs);
        path.wayPointRCC = Enumerable.Range(0, 3).Select(i => Script<RCC_AIWaypointsContainer>("Lane" + i)).ToArray();

        CarManager cars = Script<CarManager>("CarManager");
        cars.playerCars = Enumerable.Range(0, 8).Select(i => CarPrefab("Car" + i, prefabs)).ToArray();
        cars.aiCars = Enumerable.Range(0, 3).Select(i => CarPrefab("AICar" + i, prefabs)).ToArray();
        foreach (GameObject ai in cars.aiCars) ai.AddComponent<RCC_AICarController>();
        Weapons(path, cars, prefabs);
        Script<RaceManager>("RaceManager");
        Script<GameController>("GameController");

        GameEvent events = Script<GameEvent>("GameEvent");
        events.tipsOne = Hidden("tipsOne");
        events.tipsTwo = Hidden("tipsTwo");
        events.tipsThree = Hidden("tipsThree");
        events.tipsFour = Hidden("tipsFour");
        events.tipsFive = Hidden("tipsFive");
        events.tipsSix = Hidden("tipsSix");
        events.tipsSeven = Hidden("tipsSeven");
        events.tipsEight = Hidden("tipsEight");
        events.tempLoading = Hidden("tempLoading");
        events.tempPause = Hidden("tempPause");
        GamePlayUI ui = Script<GamePlayUI>("GamePlayUI");
        ui.resultScreen = Hidden("resultScreen").transform;
        ui.tempWrongDir = Hidden("tempWrongDir");
        ui.tempTerminate = Hidden("tempTerminate");
        ui.tempInGameWeapon = Hidden("tempInGameWeapon");
        ui.tempInGameNitro = Hidden("tempInGameNitro");
        ui.tempInGameKnockDown = Hidden("tempInGameKnockDown");
        ui.tempGlassBreak = Hidden("tempGlassBreak");
        ui.tempCellList = Host.Blank("tempCellList").transform;
        ui.tempCellList.SetParent(ui.resultScreen, false);
        Hud();
        Script<UpgradeManager>("UpgradeManager").textXp = Child(Host.Blank("tempXp"), "textXp", Vector3.zero).AddComponent<Text>();
        Script<MiniMap>("MiniMap");
        Script<LightingSetting>("Light").gameObject.AddComponent<Light>();
        Host.Blank("RCCCamera").AddComponent<RCC_Camera>();
        Script<RCC_MobileButtons>("RCC_MobileButtons");

        Sizes(2, "tempTexturePiller", "tempRankSprite", "spriteBanner", "spriteControlCamera");
        Sizes(4, "clrOne", "clrTwo", "clrThree", "clrFour", "clrFive", "spriteControlOption", "spriteBtnLR", "spriteCarUpgrade");
        Sizes(5, "roadMaterial", "tempRoad", "mainTexture", "tempTexture", "spriteBg", "spriteBadge");
        Sizes(7, "RANK_SPRITE");
        Sizes(8, "spriteCar");
        Sizes(10, "roadNavigationMaterial", "startLapMaterial");
        Sizes(19, "AVATAR");
        Sizes(30, "hurdleOnRoad", "hurdleOffRoad", "spriteOnRoad", "spriteOffRoad", "spriteWeaponIcon", "spriteWeapons", "spriteTyre", "spriteDecal");
    }

    /// <summary>A road block: the arena grounds (children 0-4), Road with its arrow, the pillar (6), the hurdle and
    /// mystery box spots, and three lanes of waypoints across the block; a crossing adds the Bridge with its arrow and
    /// its own three lanes over the road.</summary>
    static GameObject RoadPrefab(int kind, Transform prefabs)
    {
        GameObject road = Host.Blank("Road" + kind);
        road.transform.SetParent(prefabs, false);
        road.AddComponent<SetWayPointLayer>();
        for (int i = 0; i < 5; i++) Child(road, "Ground" + i, new Vector3(0f, -3f, 0f));
        GameObject deck = Child(road, "Road", new Vector3(0f, -0.5f, 0f));
        deck.transform.localScale = new Vector3(2f * Half, 1f, 2f * Half);
        deck.AddComponent<MeshCollider>();
        Child(deck, "Arrow", Vector3.zero);
        Child(road, "Piller", new Vector3(0f, -3f, 0f));
        Child(road, "GameObject_O", new Vector3(0f, 0.5f, 20f));
        Child(road, "GameObject_F", new Vector3(Half * 0.8f, 0.5f, Half * 0.8f));
        Child(road, "box", new Vector3(0f, 1f, -20f));

        bool crossing = kind >= (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE;
        Lanes(road, crossing ? CrossingRoad[kind - 29] : kind > 0 ? kind : 1, "WaypointsLeft", "WaypointsCenter", "WaypointsRight", 0f);
        if (crossing)
        {
            Child(Child(road, "Bridge", new Vector3(0f, BridgeHeight - 0.5f, 0f)), "Arrow", Vector3.zero);
            // PathCreater.FineWayPoint takes a bridge's outer lanes the other way round from a road's
            Lanes(road, CrossingBridge[kind - 29], "WaypointsRightBridge", "WaypointsCenterBridge", "WaypointsLeftBridge", BridgeHeight);
        }
        return road;
    }

    /// <summary>Three lanes of waypoints from one side the kind joins to the other, in the order the game takes
    /// unreversed (PathCreater.SetArrowNavigationMaterial's ways are taken reversed), rising to height mid-block; the
    /// centre ones are the triggers the cars count.</summary>
    static void Lanes(GameObject road, int kind, string left, string center, string right, float height)
    {
        string[] sides = RoadSides[kind].Split(' ');
        if (ReversedWays.Contains(sides[0] + "_" + sides[1])) sides = new[] { sides[1], sides[0] };
        Vector3 a = Side(sides[0]), b = Side(sides[1]);
        foreach (var lane in new[] { (left, Lane), (center, 0f), (right, -Lane) })
        {
            GameObject holder = Child(road, lane.Item1, Vector3.zero);
            for (int k = 0; k < WaypointsPerRoad; k++)
            {
                float t = (k + 0.5f) / WaypointsPerRoad;
                // through the block's centre: a line between opposite sides, a curve between others
                Vector3 point = (1 - t) * (1 - t) * a + t * t * b;
                Vector3 along = (2 * t * b - 2 * (1 - t) * a).normalized;
                Vector3 up = Vector3.up * (0.5f + height * 4f * t * (1 - t));
                GameObject waypoint = Child(holder, "Waypoint", point + new Vector3(-along.z, 0f, along.x) * lane.Item2 + up);
                if (lane.Item2 == 0f)
                {
                    BoxCollider trigger = waypoint.AddComponent<BoxCollider>();
                    trigger.isTrigger = true;
                    trigger.size = new Vector3(4f * Lane, 6f, 4f * Lane);
                }
            }
        }
    }

    static Vector3 Side(string side)
    {
        Vector3 p = Vector3.zero;
        foreach (char c in side) p += c == 'L' ? Vector3.left : c == 'R' ? Vector3.right : c == 'U' ? Vector3.forward : Vector3.back;
        return p * Half;
    }

    static GameObject Child(GameObject parent, string name, Vector3 localPosition)
    {
        GameObject child = Host.Blank(name);
        child.transform.SetParent(parent.transform, false);
        child.transform.localPosition = localPosition;
        return child;
    }

    /// <summary>A car: Car, CarWeaponsLogic, Turret and the RCC car on a body that physics moves; its model (body, and
    /// child 3 the weaponry), its tyres (one shown per wheel), the health bar over it, and its collider tagged CAR.</summary>
    static GameObject CarPrefab(string name, Transform prefabs)
    {
        GameObject car = Host.Blank(name);
        car.transform.SetParent(prefabs, false);
        Child(car, "Model", Vector3.zero);
        GameObject tyres = Child(car, "Tyres", Vector3.zero);
        foreach (string wheel in new[] { "FL", "FR", "RL", "RR" }) Child(Child(tyres, wheel, Vector3.zero), "Tyre0", Vector3.zero);
        Child(car, "HealthBar", new Vector3(0f, 2f, 0f));
        GameObject body = Child(Child(car, "Colliders", Vector3.zero), "Body", Vector3.zero);
        body.tag = "CAR";
        BoxCollider box = body.AddComponent<BoxCollider>();
        box.center = new Vector3(0f, 0.5f, 0f);
        box.size = new Vector3(2f, 1.2f, 4f);
        car.AddComponent<Rigidbody>();
        car.AddComponent<RCC_CarControllerV3>();
        car.AddComponent<Car>();
        car.AddComponent<CarWeaponsLogic>();
        car.AddComponent<Weaponry.Turret>();
        return car;
    }
}
