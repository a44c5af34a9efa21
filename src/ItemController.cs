/*
 * Clickable room item that raises onClickEvent on a left press and then plays the click sound on
 * audioClickObj's AudioSource.
 */
using UnityEngine;
using UnityEngine.Events;

public class ItemController : MonoBehaviour
{
    public GameObject audioClickObj;
    public UnityEvent onClickEvent = new UnityEvent();
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0) && onClickEvent != null)
        {
            onClickEvent.Invoke();
            audioClickObj.GetComponent<AudioSource>().Play();
        }
    }
}
