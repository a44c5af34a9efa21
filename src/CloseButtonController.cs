/*
 * Deactivates the assigned object when this object receives a left click.
 */
using UnityEngine;

public class CloseButtonController : MonoBehaviour
{
    public GameObject objectToClose;

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
            objectToClose.SetActive(false);
    }
}
