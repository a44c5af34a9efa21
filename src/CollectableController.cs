/*
 * Clickable collectable that forwards left clicks to its listeners and swaps between plain and
 * outlined sprites to show selection. The static selectedCollectable holds the number of the
 * selected collectable, shared across all instances, or -1 for none. HideCollectable and
 * ShowCollectable switch the collider's enabled state and the object's active state together.
 */
using UnityEngine;
using UnityEngine.Events;

public class CollectableController : MonoBehaviour
{
    public int collectableNum;
    public Collider2D collectableCollider;
    public UnityEvent onClickEvent = new UnityEvent();
    /// <summary>
    /// Shared by every instance, so selecting one overwrites any earlier selection's number; -1
    /// means nothing is selected.
    /// </summary>
    public static int selectedCollectable = -1;
    private bool isSelected = false;
    public Sprite plainSprite;
    public Sprite outlineSprite;

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0) && this.gameObject.activeSelf && onClickEvent != null)
            onClickEvent.Invoke();
    }

    private void ToggleOutline()
    {
        isSelected = !isSelected;
        this.GetComponent<SpriteRenderer>().sprite = isSelected ? outlineSprite : plainSprite;
    }

    public void HideCollectable()
    {
        collectableCollider.enabled = false;
        this.gameObject.SetActive(false);
    }

    public void ShowCollectable()
    {
        collectableCollider.enabled = true;
        this.gameObject.SetActive(true);
    }

    public void DeselectCollectable()
    {
        // Forcing true before toggling always leaves the collectable unselected with the plain
        // sprite, whatever its previous state.
        isSelected = true;
        ToggleOutline();
        selectedCollectable = -1;
    }

    public void SelectCollectable()
    {
        ToggleOutline();
        // A second select on a collectable that is already selected toggles it off, so the shared
        // number returns to -1 instead of staying set.
        selectedCollectable = isSelected ? collectableNum : -1;
    }

}
