/*
 * Click target for a family member or the player, raising onClickEvent on a left mouse press.
 */
using UnityEngine;
using UnityEngine.Events;

public class FamilyController : MonoBehaviour
{
    public UnityEvent onClickEvent = new UnityEvent();

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0) && onClickEvent != null)
            onClickEvent.Invoke();
    }
}
