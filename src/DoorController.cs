/*
 * Door click target that invokes its listeners on a left mouse press over its collider.
 */
using UnityEngine;
using UnityEngine.Events;

public class DoorController : MonoBehaviour
{
    public UnityEvent onClickEvent = new UnityEvent();

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0) && onClickEvent != null)
            onClickEvent.Invoke();
    }
}
