/*
 * Quiz data for levels one to four: question sprites, each question's correct answer as an index
 * into the possible-answer list, and the possible answers themselves. Within a level, question i
 * pairs with correct-answer entry i.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelController : MonoBehaviour
{

    public List<Sprite> level1QuestionSprites;
    public List<int> level1CorrectAnswerSpriteNum;
    public List<Sprite> level1PossibleAnswerSprites;
    public List<Sprite> level2QuestionSprites;
    public List<int> level2CorrectAnswerSpriteNum;
    public List<Sprite> level2PossibleAnswerSprites;
    public List<Sprite> level3QuestionSprites;
    public List<int> level3CorrectAnswerSpriteNum;
    public List<Sprite> level3PossibleAnswerSprites;
    public List<Sprite> level4QuestionSprites;
    public List<int> level4CorrectAnswerSpriteNum;
    public List<Sprite> level4PossibleAnswerSprites;
}
