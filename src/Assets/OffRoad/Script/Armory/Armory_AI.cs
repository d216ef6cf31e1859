using UnityEngine;

// On an off-road gun's base: picks the nearest car in range and turns the base to it.
public class Armory_AI : MonoBehaviour
{
    public float Range = 50f;
    internal Transform SelectedTarget;

    void FixedUpdate()
    {
        SelectedTarget = null;
        float nearest = Range;
        foreach (GameObject car in GameObject.FindGameObjectsWithTag("CAR"))
        {
            float dist = Vector3.Distance(transform.position, car.transform.position);
            if (dist <= nearest)
            {
                nearest = dist;
                SelectedTarget = car.transform;
            }
        }
        if (SelectedTarget != null)
        {
            transform.LookAt(new Vector3(SelectedTarget.position.x, transform.position.y, SelectedTarget.position.z));
        }
    }
}
