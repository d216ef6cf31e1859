using UnityEngine;
using UnityEngine.UI;

public class EventManager : MonoBehaviour
{
    public static EventManager instance;
    // the red marker PathDraw_Manager shows where a drawn path crosses itself
    public GameObject Pointer;
    // the builder's buttons that work on a finished track
    public Button[] Buttons;

    void Awake()
    {
        // Set in Awake so other scripts can use it from their Start. With two EventManagers, the
        // last one to wake is kept.
        instance = this;
    }

    public void ButtonActivate()
    {
        foreach (Button btn in Buttons)
        {
            btn.interactable = true;
        }
    }

    public void ButtonDeactivate()
    {
        foreach (Button btn in Buttons)
        {
            btn.interactable = false;
        }
    }
}
