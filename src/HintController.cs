/*
 * Holds the hint sprites for levels one to five, which GameController indexes when showing item,
 * family or player hints.
 */
using System.Collections.Generic;
using UnityEngine;

public class HintController : MonoBehaviour
{
    public List<Sprite> level1HintSprites;
    public List<Sprite> level2HintSprites;
    public List<Sprite> level3HintSprites;
    public List<Sprite> level4HintSprites;
    public List<Sprite> level5HintSprites;
}
