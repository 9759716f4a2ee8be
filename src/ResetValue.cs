/*
 * Sets the gear slider back to 2 whenever a pointer is released on this UI element.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ResetValue : MonoBehaviour, IPointerUpHandler
{
    #region IPointerUpHandler implementation
    public void OnPointerUp(PointerEventData eventdata)
    {
        GearSystem.Instance.gearSlider.value = 2f;
    }
    #endregion
}
