/*
 * Generic clickable button that raises onClickEvent when a left mouse press lands on its collider.
 */
using UnityEngine;
using UnityEngine.Events;

public class EventController : MonoBehaviour
{
    public UnityEvent onClickEvent = new UnityEvent();

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0) && onClickEvent != null)
            onClickEvent.Invoke();
    }
}
