/*
 * Keeps isPress true while the pointer is held on this element, and plays the button sound on each
 * press.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIButtonEvent : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool isPress = false;

    public void OnPointerDown(PointerEventData eventData)
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        isPress = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isPress = false;
    }
}
