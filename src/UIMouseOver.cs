/*
 * Sets a shared flag on Constant while the pointer is over this UI element, and clears it on exit.
 */
using UnityEngine;

using UnityEngine.EventSystems;

public class UIMouseOver : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public void OnPointerEnter(PointerEventData eventData)
    {
        Constant.MOUSE_OVER = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Constant.MOUSE_OVER = false;
    }
}
