// On an AI car: keeps its top speed at the pace of its group (1 fastest, 3 slowest) while enabled;
// the Turret turns it off while a nitro raises the speed and back on after.
using UnityEngine;

public class CarGrouping : MonoBehaviour
{
    public int groupId = 1;

    private RCC_CarControllerV3 carController;
    private RCC_AICarController aiController;
    private float baseSpeed;

    void Start()
    {
        carController = GetComponent<RCC_CarControllerV3>();
        aiController = GetComponent<RCC_AICarController>();
        baseSpeed = carController.maxspeed;
    }

    void Update()
    {
        float groupSpeed = baseSpeed * GroupFactor();
        carController.maxspeed = groupSpeed;
        aiController.maximumSpeed = groupSpeed;
    }

    private float GroupFactor()
    {
        switch (groupId)
        {
            case 2:
                return 0.9f;
            case 3:
                return 0.8f;
            default:
                return 1f;
        }
    }
}
