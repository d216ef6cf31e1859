using System;
using System.Collections.Generic;
using UnityEngine;

// Puts the cars on the track PathCreater built and starts the race: a grid of MAX_CAR cars on the first waypoints of
// the three lanes (the start road's, PathCreater numbers them from it), the AI cars in front and the player's car
// (UserRecord's selected car) at the back, all under RaceManager, whose InitData lists them. OnInit then tells the
// cars' Turrets that the field is set; START_DELAY later the race runs: RACE_START_FLAG, the engines, and
// RaceManager.ManualUpdate ranking the cars until the race is over.
public class CarManager : MonoBehaviour
{
    public static CarManager instance;
    public static event Action OnInit;

    // the start road's direction (0 or 1) as PathCreater reads it from the first road arrow; -1 until then
    public int stateClockWise = -1;

    // the car prefabs: the player's by UserRecord.GetUserCar(), the AI's in turn
    public GameObject[] playerCars;
    public GameObject[] aiCars;

    private string[] aiNames = { "Blaze", "Viper", "Rocco", "Fury", "Duke" };
    private List<Car> cars = new List<Car>();

    private const float START_DELAY = 3f;
    private const float RANK_RATE = 0.1f;
    // GamePlayUI.AVATAR: 0-17 for the AI drivers, 18 the player's
    internal const int AVATAR_COUNT = 18;

    void Awake()
    {
        instance = this;
    }

    // start: the start road (ROAD_<StartingNodeID>), on which each lane's first waypoints lie
    public void InitCars(GameObject start)
    {
        RCC_AIWaypointsContainer[] lanes = PathCreater.instamce.wayPointRCC;
        Transform startLine = (Transform)Constant.WAY_POINT_COLLIDER_LIST[0];
        int totalWayPoint = Constant.WAY_POINT_COLLIDER_LIST.Count;
        int userCar = UserRecord.GetUserCar();
        float health = 100f * (1 + UserRecord.GetCarDurCurrent(userCar));
        float speed = 80f + 10f * UserRecord.GetCarSpeedCurrent(userCar);
        List<int> avatars = new List<int>();
        for (int i = 0; i < AVATAR_COUNT; i++)
        {
            avatars.Add(i);
        }

        GameEvent.instance.InitNitroBtn();
        for (int slot = 0; slot < Constant.MAX_CAR; slot++)
        {
            bool isPlayer = slot == Constant.MAX_CAR - 1;
            int lane = slot % lanes.Length;
            int row = (Constant.MAX_CAR - 1 - slot) / lanes.Length;
            List<Transform> points = lanes[lane].waypoints;
            Vector3 position = points[row].position;
            Quaternion rotation = Quaternion.LookRotation(points[row + 1].position - position);
            int carId = isPlayer ? userCar : slot % aiCars.Length;
            GameObject prefab = isPlayer ? playerCars[carId] : aiCars[carId];

            GameObject carObj = Instantiate(prefab, position, rotation, RaceManager.instance.transform);
            carObj.SetActive(true);
            Car car = carObj.GetComponent<Car>();
            carObj.GetComponent<RCC_CarControllerV3>().maxspeed = speed;
            string driver;
            int picID;
            if (isPlayer)
            {
                carObj.name = "PlayerCar";
                carObj.tag = "PlayerCar";
                driver = UserRecord.GetPlayerName();
                picID = AVATAR_COUNT;
            }
            else
            {
                carObj.name = "AICar" + slot;
                RCC_AICarController ai = carObj.GetComponent<RCC_AICarController>();
                if (ai == null)
                {
                    ai = carObj.AddComponent<RCC_AICarController>();
                }
                ai.maximumSpeed = speed;
                ai.limitSpeed = true;
                ai.SetWayPoint(lanes[lane]);
                CarGrouping group = carObj.GetComponent<CarGrouping>();
                if (group == null)
                {
                    group = carObj.AddComponent<CarGrouping>();
                }
                group.groupId = slot % 3 + 1;
                driver = aiNames[slot % aiNames.Length];
                int pick = UnityEngine.Random.Range(0, avatars.Count);
                picID = avatars[pick];
                avatars.RemoveAt(pick);
            }
            car.audioLaser = carObj.AddComponent<AudioSource>();
            car.audioFlame = carObj.AddComponent<AudioSource>();
            car.audioNitro = carObj.AddComponent<AudioSource>();
            car.audioEngine = carObj.AddComponent<AudioSource>();
            car.Initialize("NO", driver, slot + 1, picID, isPlayer, health, carId, totalWayPoint, startLine);
            car.carControl.engineRunning = false;
            cars.Add(car);
        }

        RaceManager.instance.InitData();
        if (OnInit != null)
        {
            OnInit();
        }
        if (UserRecord.GetHelp(0) == 0)
        {
            GameEvent.instance.HelpRaceStart();
        }
        SoundManager.instance.PlayBGM(false);
        Invoke("StartRace", START_DELAY);
    }

    void StartRace()
    {
        Constant.PAUSE_TIME_SPAN = TimeSpan.Zero;
        Constant.RACE_START_FLAG = true;
        foreach (Car car in cars)
        {
            car.carControl.StartEngineNow();
        }
        RaceManager.instance.InvokeRepeating("ManualUpdate", 0f, RANK_RATE);
    }
}
