/*
 * Runs the whole game by switching scene objects on and off: Start wires every button, door, item
 * and drop target to a handler, then shows the title. From the main menu the player enters rooms
 * one to four, where a door poses a random quiz whose correct answer reveals that room's
 * collectable. Room five is where those collectables are placed on targets, which makes family
 * members appear; clicking all four opens the player's eyes, and clicking the player reveals the
 * way to the end screen and credits. Progress lives in currLevel, the two counters and the
 * first-click flags, which ResetObjs restores.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{

    public GameObject titleOverlay;
    public GameObject titleMainMenuButton;
    public GameObject mainMenu;
    public GameObject creditsParent;
    public GameObject mainMenuOverlay;
    public GameObject mainMenuButton;
    public GameObject exitGameButton;
    public GameObject hudObj;
    public GameObject hudHintObj;
    public GameObject startCollider;
    public GameObject exitCollider;
    public GameObject creditsCollider;
    /// <summary>
    /// Entries 0 to numOfItemLevels - 1 are wired, one door per quiz room.
    /// </summary>
    public GameObject[] doors;
    public GameObject[] itemParents;
    public GameObject[] levelParents;
    /// <summary>
    /// collectableColliders, collectables, placedCollectables and familyObjs are used in parallel:
    /// entry i of each belongs to collectable i.
    /// </summary>
    public GameObject[] collectableColliders;
    public GameObject[] collectables;
    public GameObject[] placedCollectables;
    public GameObject[] familyObjs;
    public GameObject questionOverlay;
    public GameObject questionImage;
    /// <summary>
    /// Four answer slots, indexes 0 to 3.
    /// </summary>
    public GameObject[] answerObjs;
    public GameObject wrongAnswerObj;
    public GameObject tryAgainButton;
    public GameObject correctAnswerObj;
    public GameObject continueButton;
    public GameObject playerObj;
    public Sprite playerEyesClose;
    public Sprite playerEyesOpen;
    public GameObject continueToEnd;
    public GameObject endOverlay;
    public GameObject continueToCreditsButton;
    public GameObject audioObj;
    public AudioClip backgroundMusic;
    public AudioClip openEyesMusic;
    public AudioClip endMusic;
    public GameObject audioDoorOpenObj;
    public GameObject audioDoorLockedObj;

    /// <summary>
    /// Number of quiz rooms; it sets how many doors are wired and cleared and caps the rooms whose
    /// correct answer reveals a collectable, so doors needs at least this many entries.
    /// </summary>
    private int numOfItemLevels = 4;
    /// <summary>
    /// 0 before a game starts (DisplayItem and DisplayQuestion then do nothing), 1 to 4 for quiz
    /// rooms, 5 for the placement room.
    /// </summary>
    private int currLevel = 0;
    /// <summary>
    /// Answer slot, 0 to 3, that holds the correct sprite for the question now shown.
    /// </summary>
    private int correctAnswerSpot;
    /// <summary>
    /// Counts down as each collectable is placed; at zero Update makes the family clickable.
    /// </summary>
    private int numItemsLeftToPlace = 4;
    /// <summary>
    /// Counts down on the first click of each of the four family members; at zero Update wakes the
    /// player.
    /// </summary>
    private int numFamilyToClickOn = 4;
    /// <summary>
    /// Each flag lets only the first click on that family member count toward numFamilyToClickOn.
    /// </summary>
    private bool clickedOnDadFirstTime = true;
    private bool clickedOnMomFirstTime = true;
    private bool clickedOnBrotherFirstTime = true;
    private bool clickedOnSisterFirstTime = true;
    private bool clickedOnPlayer = false;


    // Start is called before the first frame update
    void Start()
    {
        // These fixed buttons are wired once here; RemoveOnClickListeners, called from ExitGame,
        // is what clears them.
        titleMainMenuButton.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            LoadMainMenu();
        });

        mainMenuButton.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            LoadMainMenu();
        });

        exitGameButton.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            ExitGame();
        });

        startCollider.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            StartGame();
        });

        exitCollider.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            ExitGame();
        });

        creditsCollider.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            ShowCredits();
        });

        tryAgainButton.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            // Wrong-answer path: plays the locked-door sound and closes the overlay, which clears
            // the answer listeners so reopening the door draws a fresh question.
            audioDoorLockedObj.GetComponent<AudioSource>().Play();
            CloseQuestionOverlay();
        });

        continueButton.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            LoadNextRoom();
        });

        continueToEnd.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            ShowEndScreen();
        });

        continueToCreditsButton.GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            ContinueToCreditsFromEnd();
        });


        //item clicking
        for (int i = 0; i < numOfItemLevels; i++)
        {
            // Every door opens the quiz for whatever currLevel is at click time; the lambda does
            // not use i, so no copy is needed.
            doors[i].GetComponent<DoorController>().onClickEvent.AddListener(() =>
        {
            DisplayQuestion();
        });
        }
        for (int i = 0; i < itemParents.Length; i++)
        {
            GameObject itemParent = itemParents[i];
            for (int j = 0; j < itemParent.transform.childCount; j++)
            {
                // Copy the loop index so each lambda keeps its own item number; a C# for variable
                // is shared across iterations, so the closures would otherwise see its final
                // value. Child 2 of any room calls DisplayItem(2), which shows hint 2 of the
                // current level.
                int itemNum = j;
                itemParent.transform.GetChild(itemNum).GetComponent<ItemController>().onClickEvent.AddListener(() =>
        {
            DisplayItem(itemNum);
        });
            }
        }


        for (int i = 0; i < collectableColliders.Length; i++)
        {
            // Per-iteration copy for the closure, so target i calls PlaceCollectable(i).
            int colliderNum = i;
            collectableColliders[colliderNum].GetComponent<CollectableCollider>().onClickEvent.AddListener(() =>
        {
            PlaceCollectable(colliderNum);
        });
        }
        // Called last, so the scene starts from the reset state with the title showing.
        LoadTitleScreen();
    }

    // Update is called once per frame
    void Update()
    {
        // Escape opens the in-game menu overlay anywhere except while the main menu is showing.
        if (Input.GetKeyDown("escape") && !mainMenu.activeSelf)
        {
            mainMenuOverlay.SetActive(true);
        }


        // Runs every frame once all collectables are placed; removing before adding keeps exactly
        // one DisplayFamilyText listener per family member instead of one more each frame.
        if (numItemsLeftToPlace <= 0)
        {
            for (int i = 0; i < familyObjs.Length; i++)
            {
                int familyObjNum = i;
                familyObjs[familyObjNum].GetComponent<FamilyController>().onClickEvent.RemoveAllListeners();
                familyObjs[familyObjNum].GetComponent<FamilyController>().onClickEvent.AddListener(() =>
            {
                DisplayFamilyText(familyObjNum);
            });
                // Family colliders stay disabled from ResetObjs until here, so family members take
                // clicks only after the last placement.
                familyObjs[familyObjNum].GetComponent<Collider2D>().enabled = true;
            }
        }

        // The same per-frame re-registration applies to the player once every family member has
        // been clicked: the eyes open and a click calls ClickedPlayer.
        if (numFamilyToClickOn <= 0)
        {
            playerObj.GetComponent<SpriteRenderer>().sprite = playerEyesOpen;
            playerObj.GetComponent<FamilyController>().onClickEvent.RemoveAllListeners();
            playerObj.GetComponent<FamilyController>().onClickEvent.AddListener(() =>
            {
                ClickedPlayer();
            });
        }

    }

    /// <summary>
    /// Clears listeners on every fixed button, door, room item, collectable, drop target, family
    /// member and the player; ExitGame calls it just before quitting.
    /// </summary>
    private void RemoveOnClickListeners()
    {
        //basic list to remove listeners
        titleMainMenuButton.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        mainMenuButton.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        exitGameButton.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        startCollider.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        exitCollider.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        creditsCollider.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        tryAgainButton.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        continueButton.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        continueToEnd.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        continueToCreditsButton.GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        playerObj.GetComponent<FamilyController>().onClickEvent.RemoveAllListeners();

        // complicated list to remove

        for (int i = 0; i < numOfItemLevels; i++)
        {
            doors[i].GetComponent<DoorController>().onClickEvent.RemoveAllListeners();
        }
        for (int i = 0; i < itemParents.Length; i++)
        {
            GameObject itemParent = itemParents[i];
            for (int j = 0; j < itemParent.transform.childCount; j++)
            {
                itemParent.transform.GetChild(j).GetComponent<ItemController>().onClickEvent.RemoveAllListeners();
            }
        }
        for (int i = 0; i < collectables.Length; i++)
        {
            collectables[i].GetComponent<CollectableController>().onClickEvent.RemoveAllListeners();
        }

        for (int i = 0; i < collectableColliders.Length; i++)
        {
            collectableColliders[i].GetComponent<CollectableCollider>().onClickEvent.RemoveAllListeners();
        }
        for (int i = 0; i < familyObjs.Length; i++)
        {
            familyObjs[i].GetComponent<FamilyController>().onClickEvent.RemoveAllListeners();
        }
    }

    /// <summary>
    /// The others are deselected first because DeselectCollectable sets the shared
    /// selectedCollectable to -1, so doing that after SelectCollectable would wipe the new
    /// selection. Example: with 2 selected, clicking 0 clears 2 and selects 0; clicking 0 again
    /// toggles it off and leaves -1.
    /// </summary>
    private void ToggleSelectedCollectable(int collectableNum)
    {
        for (int i = 0; i < collectables.Length; i++)
        {
            if (i != collectableNum)
                collectables[i].GetComponent<CollectableController>().DeselectCollectable();
        }
        collectables[collectableNum].GetComponent<CollectableController>().SelectCollectable();
    }

    private void ClickedPlayer()
    {
        // Hint 8 of the current level belongs to the player; this also reveals the button that
        // leads to the end screen.
        DisplayItem(8);
        continueToEnd.SetActive(true);
    }

    /// <summary>
    /// Shows hint sprite itemNum from currLevel's list; one index space serves room items (child
    /// index), placed collectables (0 to 3), family members (4 to 7) and the player (8). Example:
    /// family member 2 clicked in room 5 shows level5HintSprites[6]. With currLevel 0 or above 5 it
    /// returns without changing the hint.
    /// </summary>
    private void DisplayItem(int itemNum)
    {
        List<Sprite> levelSprites = new List<Sprite>();
        switch (currLevel)
        {
            case 1:
                levelSprites = hudHintObj.GetComponent<HintController>().level1HintSprites;
                break;
            case 2:
                levelSprites = hudHintObj.GetComponent<HintController>().level2HintSprites;
                break;
            case 3:
                levelSprites = hudHintObj.GetComponent<HintController>().level3HintSprites;
                break;
            case 4:
                levelSprites = hudHintObj.GetComponent<HintController>().level4HintSprites;
                break;
            case 5:
                levelSprites = hudHintObj.GetComponent<HintController>().level5HintSprites;
                break;
            default:
                return;
        }

        // itemNum must be below the chosen list's Count, or the indexer throws.
        hudHintObj.GetComponent<SpriteRenderer>().sprite = levelSprites[itemNum];
        hudHintObj.SetActive(true);
    }

    /// <summary>
    /// Builds one quiz for currLevel: picks a random question, puts its correct answer in a random
    /// slot among the four answerObjs, and fills the other three slots with distinct wrong answers.
    /// The listeners added here are cleared only by CloseQuestionOverlay, which the try-again and
    /// continue buttons both call.
    /// </summary>
    private void DisplayQuestion()
    {
        // Hide any verdict left from a previous attempt before showing the overlay.
        wrongAnswerObj.SetActive(false);
        correctAnswerObj.SetActive(false);
        questionOverlay.SetActive(true);
        List<Sprite> levelAnswerSprites = new List<Sprite>();
        List<int> levelCorrectAnswerSpriteNum = new List<int>();
        List<Sprite> questionSprite = new List<Sprite>();
        switch (currLevel)
        {
            case 1:
                levelAnswerSprites = this.gameObject.GetComponent<LevelController>().level1PossibleAnswerSprites;
                levelCorrectAnswerSpriteNum = this.gameObject.GetComponent<LevelController>().level1CorrectAnswerSpriteNum;
                questionSprite = this.gameObject.GetComponent<LevelController>().level1QuestionSprites;
                break;
            case 2:
                levelAnswerSprites = this.gameObject.GetComponent<LevelController>().level2PossibleAnswerSprites;
                levelCorrectAnswerSpriteNum = this.gameObject.GetComponent<LevelController>().level2CorrectAnswerSpriteNum;
                questionSprite = this.gameObject.GetComponent<LevelController>().level2QuestionSprites;
                break;
            case 3:
                levelAnswerSprites = this.gameObject.GetComponent<LevelController>().level3PossibleAnswerSprites;
                levelCorrectAnswerSpriteNum = this.gameObject.GetComponent<LevelController>().level3CorrectAnswerSpriteNum;
                questionSprite = this.gameObject.GetComponent<LevelController>().level3QuestionSprites;
                break;
            case 4:
                levelAnswerSprites = this.gameObject.GetComponent<LevelController>().level4PossibleAnswerSprites;
                levelCorrectAnswerSpriteNum = this.gameObject.GetComponent<LevelController>().level4CorrectAnswerSpriteNum;
                questionSprite = this.gameObject.GetComponent<LevelController>().level4QuestionSprites;
                break;
            // With currLevel outside 1 to 4 the method returns here, after the overlay has already
            // been activated.
            default:
                return;
        }
        // The same index selects the question sprite and its correct-answer entry, so a level's
        // question list and correct-answer list must be the same length.
        int questionNum = GetRandomQuestionNum(questionSprite);
        List<int> choices = new List<int>();
        // Unity's integer Random.Range excludes the upper bound, so the slot is 0 to 3.
        correctAnswerSpot = Random.Range(0, 4);
        int correctAnswerSpriteNum = levelCorrectAnswerSpriteNum[questionNum];
        questionImage.GetComponent<SpriteRenderer>().sprite = questionSprite[questionNum];
        answerObjs[correctAnswerSpot].GetComponent<SpriteRenderer>().sprite = levelAnswerSprites[correctAnswerSpriteNum];
        answerObjs[correctAnswerSpot].GetComponent<EventController>().onClickEvent.AddListener(() =>
        {
            ClickedCorrectAnswer();
        });

        // Wrong-answer candidates are every possible-answer index except the correct one; with six
        // answers and correct index 5, they are 0 to 4.
        for (int i = 0; i < levelAnswerSprites.Count; i++)
        {
            if (i != correctAnswerSpriteNum)
                choices.Add(i);
        }

        // Fill the three remaining slots, removing each pick so no wrong answer appears twice;
        // this needs at least three wrong candidates, so at least four possible answers per level.
        // Example: with correct slot 2, slots 0, 1 and 3 each take a distinct random candidate.
        for (int j = 0; j < 4; ++j)
        {
            if (j != correctAnswerSpot)
            {
                int itemNum = GetRandomChoice(choices);
                answerObjs[j].GetComponent<SpriteRenderer>().sprite = levelAnswerSprites[itemNum];
                answerObjs[j].GetComponent<EventController>().onClickEvent.AddListener(() =>
                {
                    ClickedWrongAnswer();
                });
                choices.Remove(itemNum);
            }
        }




    }

    /// <summary>
    /// Removing all listeners from the four slots lets the next DisplayQuestion start with a single
    /// handler per slot; then the overlay and both verdicts are hidden.
    /// </summary>
    private void CloseQuestionOverlay()
    {
        for (int i = 0; i < 4; ++i)
        {
            answerObjs[i].GetComponent<EventController>().onClickEvent.RemoveAllListeners();
        }
        questionOverlay.SetActive(false);
        wrongAnswerObj.SetActive(false);
        correctAnswerObj.SetActive(false);
    }

    /// <summary>
    /// Random index in [0, Count), using the exclusive integer upper bound.
    /// </summary>
    private int GetRandomQuestionNum(List<Sprite> questionSprites)
    {
        return Random.Range(0, questionSprites.Count);
    }

    private int GetRandomChoice(List<int> choices)
    {
        // Returns an element's value rather than its position, so the caller can Remove it by
        // value.
        return choices[Random.Range(0, choices.Count)];
    }


    private void ShowWrongMessage()
    {
        wrongAnswerObj.SetActive(true);
    }

    private void ShowCorrectMessage()
    {
        correctAnswerObj.SetActive(true);
    }

    private void ClickedCorrectAnswer()
    {
        // Reveals the collectable for the room just answered, so room 1 shows collectables[0]; the
        // range check keeps currLevel 0 or 5 from revealing anything.
        if (currLevel >= 1 && currLevel <= numOfItemLevels)
            collectables[currLevel - 1].GetComponent<CollectableController>().ShowCollectable();
        ShowCorrectMessage();
    }

    private void ClickedWrongAnswer()
    {
        ShowWrongMessage();
    }

    /// <summary>
    /// Places collectable colliderNum only if it is the selected one and the target's own
    /// colliderNum field also equals its array index. On success the placed copy appears, the
    /// carried collectable is deselected and hidden, the matching family member appears, and hint
    /// colliderNum is shown. Example: with collectable 2 selected, clicking target 2 shows
    /// placedCollectables[2] and familyObjs[2] and lowers numItemsLeftToPlace by one.
    /// </summary>
    private void PlaceCollectable(int colliderNum)
    {
        if (CollectableController.selectedCollectable == colliderNum && collectableColliders[colliderNum].GetComponent<CollectableCollider>().isCorrectCollectable(colliderNum))
        {
            placedCollectables[colliderNum].SetActive(true);
            // Clearing the selection keeps a second click on this target from placing it again.
            collectables[colliderNum].GetComponent<CollectableController>().DeselectCollectable();
            collectables[colliderNum].GetComponent<CollectableController>().HideCollectable();
            familyObjs[colliderNum].SetActive(true);
            // Reactivated because LoadRoom hides the hint on entering the room.
            hudHintObj.SetActive(true);
            DisplayItem(colliderNum);
            // Reaching zero is what lets Update wire up the family.
            numItemsLeftToPlace--;
        }
    }

    /// <summary>
    /// Counts each family member 0 to 3 once: the flag is checked before it is cleared, so the
    /// first click decrements the counter and later clicks only show the hint again. It then shows
    /// hint familyObjNum + 4, so member 1 shows hint 5.
    /// </summary>
    private void DisplayFamilyText(int familyObjNum)
    {
        if (clickedOnDadFirstTime && familyObjNum == 0)
            numFamilyToClickOn--;
        if (clickedOnMomFirstTime && familyObjNum == 1)
            numFamilyToClickOn--;
        if (clickedOnBrotherFirstTime && familyObjNum == 2)
            numFamilyToClickOn--;
        if (clickedOnSisterFirstTime && familyObjNum == 3)
            numFamilyToClickOn--;

        if (familyObjNum == 0)
            clickedOnDadFirstTime = false;
        if (familyObjNum == 1)
            clickedOnMomFirstTime = false;
        if (familyObjNum == 2)
            clickedOnBrotherFirstTime = false;
        if (familyObjNum == 3)
            clickedOnSisterFirstTime = false;

        DisplayItem(familyObjNum + 4);
    }

    /// <summary>
    /// Shows room roomNum (1-based) by activating levelParents[roomNum - 1] and deactivating every
    /// other entry; roomNum must be 1 to levelParents.Length.
    /// </summary>
    private void LoadRoom(int roomNum)
    {
        // The previous room's hint is cleared on every room change.
        hudHintObj.SetActive(false);

        // Room 5 is the placement phase: the player appears, the placed copies start hidden, and
        // each collectable becomes selectable.
        if (roomNum == 5)
        {
            playerObj.SetActive(true);
            for (int i = 0; i < placedCollectables.Length; i++)
                placedCollectables[i].SetActive(false);

            for (int i = 0; i < collectables.Length; i++)
            {
                int collectableNum = i;
                // Removing first keeps toggle listeners from stacking when room 5 is loaded again
                // in a later playthrough.
                collectables[collectableNum].GetComponent<CollectableController>().onClickEvent.RemoveAllListeners();
                collectables[collectableNum].GetComponent<CollectableController>().onClickEvent.AddListener(() =>
                {
                    ToggleSelectedCollectable(collectableNum);
                });
                collectables[collectableNum].GetComponent<Collider2D>().enabled = true;
            }
        }


        levelParents[roomNum - 1].SetActive(true);

        for (int i = 0; i < levelParents.Length; ++i)
        {
            if (i != roomNum - 1)
                levelParents[i].SetActive(false);
        }
    }

    /// <summary>
    /// currLevel must advance before LoadRoom reads it; closing the overlay clears the answer
    /// listeners left from the room just finished.
    /// </summary>
    private void LoadNextRoom()
    {
        audioDoorOpenObj.GetComponent<AudioSource>().Play();
        currLevel++;
        LoadRoom(currLevel);
        CloseQuestionOverlay();
    }

    /// <summary>
    /// Sets currLevel directly rather than incrementing it, so starting always enters room 1.
    /// </summary>
    private void StartGame()
    {
        mainMenu.SetActive(false);
        currLevel = 1;
        LoadRoom(currLevel);
        hudObj.SetActive(true);
    }

    /// <summary>
    /// Listeners are dropped before Application.Quit, which has no effect inside the Unity editor.
    /// </summary>
    private void ExitGame()
    {
        RemoveOnClickListeners();
        Application.Quit();
    }

    /// <summary>
    /// ResetObjs hides the main menu and credits, so LoadMainMenu and ShowCredits must follow it
    /// for both to end up showing.
    /// </summary>
    private void ContinueToCreditsFromEnd()
    {
        endOverlay.SetActive(false);
        ResetObjs();
        LoadMainMenu();
        ShowCredits();
    }

    private void ShowCredits()
    {
        creditsParent.SetActive(true);
    }

    private void ShowEndScreen()
    {
        endOverlay.SetActive(true);
    }

    /// <summary>
    /// Returns every counter, flag and scene object to the pre-game state; click listeners are left
    /// in place, but for the player's, which Update adds once the family is woken.
    /// </summary>
    private void ResetObjs()
    {
        currLevel = 0;
        numItemsLeftToPlace = 4;
        numFamilyToClickOn = 4;
        clickedOnDadFirstTime = true;
        clickedOnMomFirstTime = true;
        clickedOnBrotherFirstTime = true;
        clickedOnSisterFirstTime = true;
        clickedOnPlayer = false;
        mainMenu.SetActive(false);
        hudObj.SetActive(false);
        hudHintObj.SetActive(false);
        creditsParent.SetActive(false);
        questionOverlay.SetActive(false);
        wrongAnswerObj.SetActive(false);
        correctAnswerObj.SetActive(false);
        mainMenuOverlay.SetActive(false);
        endOverlay.SetActive(false);
        continueToEnd.SetActive(false);
        playerObj.SetActive(false);
        playerObj.GetComponent<SpriteRenderer>().sprite = playerEyesClose;
        playerObj.GetComponent<FamilyController>().onClickEvent.RemoveAllListeners();

        for (int i = 0; i < levelParents.Length; ++i)
        {
            levelParents[i].SetActive(false);
        }

        for (int i = 0; i < collectables.Length; ++i)
        {
            collectables[i].SetActive(false);
        }
        for (int i = 0; i < familyObjs.Length; ++i)
        {
            familyObjs[i].SetActive(false);
            familyObjs[i].GetComponent<Collider2D>().enabled = false;
        }
    }

    /// <summary>
    /// Resets everything first, then shows the title over the reset scene.
    /// </summary>
    private void LoadTitleScreen()
    {
        ResetObjs();
        titleOverlay.SetActive(true);
    }

    /// <summary>
    /// Stopping and reassigning the clip restarts backgroundMusic from the beginning each time the
    /// menu loads.
    /// </summary>
    private void LoadMainMenu()
    {
        titleOverlay.SetActive(false);
        audioObj.GetComponent<AudioSource>().Stop();
        audioObj.GetComponent<AudioSource>().clip = backgroundMusic;
        audioObj.GetComponent<AudioSource>().Play();

        mainMenu.SetActive(true);
    }
}
