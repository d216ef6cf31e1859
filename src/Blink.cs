using UnityEngine;
using UnityEngine.UI;

public class Blink : MonoBehaviour
{
    const float DELAY = 0.3f;

    // true: the Image blinks; false: it stops blinking and stays shown
    public void BlinkStart(bool blink)
    {
        CancelInvoke("BlinkLogic");
        GetComponent<Image>().enabled = true;
        if (blink)
        {
            InvokeRepeating("BlinkLogic", DELAY, DELAY);
        }
    }

    void BlinkLogic()
    {
        Image tempImage = GetComponent<Image>();
        tempImage.enabled = !tempImage.enabled;
    }
}
