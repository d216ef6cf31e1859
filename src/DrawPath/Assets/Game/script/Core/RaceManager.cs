/*
 * Gathers the Car components of this object's children and keeps carOrder sorted by each car's
 * reported race position. When the race ends, each car records its state in that order and then
 * the result screen opens.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class RaceManager : MonoBehaviour
{
    public Car[] allCars;
    public Car[] carOrder;
    public static RaceManager instance;
    private int size;
    public void Awake()
    {
        instance = this;
        Constant.RESULT_STATE = new ArrayList();
    }
    public void InitData()
    {
        // Child order fills both arrays; carOrder starts as a copy and ManualUpdate reorders it.
        size = this.transform.childCount;
        allCars = new Car[size];
        carOrder = new Car[size];
        int index = 0;
        foreach (Transform t in this.transform)
        {
            allCars[index] = t.GetComponent<Car>();
            carOrder[index] = t.GetComponent<Car>();
            index++;
        }
    }
    public void ManualUpdate()
    {
        if (Constant.RACE_OVER)
        {
            // Stops any scheduled call of this method once the race is over.
            CancelInvoke("ManualUpdate");
        }
        else
        {
            foreach (Car item in allCars)
            {
                // GetCarPosition is 1-based, so position 1 goes into slot 0; if two cars report
                // the same position, the later one overwrites the slot.
                carOrder[(item.GetCarPosition(allCars) - 1)] = item;
            }
        }

    }
    public void SetAllCarState()
    {
        foreach (Car item in carOrder)
        {
            item.SetRaceState();
        }
        GamePlayUI.instance.ShowResultScreen();
    }

    public void RemoceAICar() {
        for (int i = 0; i < allCars.Length; i++) {
            if (!allCars[i].GetIsPlayerCar()&&!allCars[i].raceFinish) {
                allCars[i].gameObject.SetActive(false);
            }
        }
    }
}
