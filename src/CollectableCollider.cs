/*
 * Drop target that forwards left clicks to its listeners and reports whether a given collectable
 * number matches its own colliderNum.
 */
using UnityEngine;
using UnityEngine.Events;

public class CollectableCollider : MonoBehaviour
{
    public int colliderNum;
    public UnityEvent onClickEvent = new UnityEvent();


    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0) && onClickEvent != null)
            onClickEvent.Invoke();
    }

    public bool isCorrectCollectable(int collectableNum)
    {
        return collectableNum == colliderNum;
    }
}
