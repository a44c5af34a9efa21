using UnityEngine;

/// <summary>
/// No behaviour; the player sprite and clicks are handled by GameController and FamilyController.
/// </summary>
public class PlayerController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
