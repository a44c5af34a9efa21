// The scene that GameController's fields point at, built as the engine would load it. Art and sounds
// are blank placeholders that carry readable names.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// Starts a new scene and builds it; returns its top-level objects in order.
    /// </summary>
    public static List<GameObject> Build()
    {
        // Every new GameObject adds itself to Engine.objects, and the tests build a fresh scene
        // for each test; without this clear the old scene's objects would stay reachable by Find
        // and Frame.
        Engine.NewScene();
        // Only parentless objects land here, in the order they are made, and Program prints the
        // screen from this list, so build order is print order.
        List<GameObject> roots = new List<GameObject>();
        // SetParent makes a child print indented under its parent and count as hidden whenever
        // that parent is inactive, because activeInHierarchy walks up the parents.
        GameObject Make(string name, GameObject parent)
        {
            GameObject made = new GameObject(name);
            if (parent == null)
                roots.Add(made);
            else
                made.transform.SetParent(parent.transform);
            return made;
        }
        // Every object that a player clicks has a Collider2D.
        GameObject Clickable<T>(string name, GameObject parent) where T : Component, new()
        {
            // AddComponent creates T with new, hence the new() constraint; callers fetch the
            // script back with GetComponent<T>.
            GameObject made = Make(name, parent);
            made.AddComponent<Collider2D>();
            made.AddComponent<T>();
            return made;
        }
        GameObject Button(string name, GameObject parent) => Clickable<EventController>(name, parent);
        // The close button is a child of the object it closes and points back at it, so it can be
        // found and clicked only while that object is shown.
        void CloseButton(string name, GameObject closed) =>
            Clickable<CloseButtonController>(name, closed).GetComponent<CloseButtonController>().objectToClose = closed;
        GameObject Sound(string name, string clip)
        {
            GameObject made = Make(name, null);
            // The music object gets no clip here; the three music clips are handed to the game as
            // separate assets at the end of the build.
            made.AddComponent<AudioSource>().clip = clip == null ? null : new AudioClip { name = clip };
            return made;
        }

        GameObject gameObj = Make("game", null);
        GameController game = gameObj.AddComponent<GameController>();
        LevelController level = gameObj.AddComponent<LevelController>();
        // Question k of each room is answered by answer k.
        List<int> answerKForQuestionK = new List<int> { 0, 1, 2 };
        // The tests find the right answer by turning question into answer in the sprite name,
        // which fits answerKForQuestionK: index 2 of the questions is room 1 question 3 and index
        // 2 of the answers is room 1 answer 3; answers 4 and 5 are in no correct list.
        level.level1QuestionSprites = Art("room 1 question", 3);
        level.level1PossibleAnswerSprites = Art("room 1 answer", 5);
        // One list instance serves all four levels, so a change made through one level's field
        // shows in all of them.
        level.level1CorrectAnswerSpriteNum = answerKForQuestionK;
        level.level2QuestionSprites = Art("room 2 question", 3);
        level.level2PossibleAnswerSprites = Art("room 2 answer", 5);
        level.level2CorrectAnswerSpriteNum = answerKForQuestionK;
        level.level3QuestionSprites = Art("room 3 question", 3);
        level.level3PossibleAnswerSprites = Art("room 3 answer", 5);
        level.level3CorrectAnswerSpriteNum = answerKForQuestionK;
        level.level4QuestionSprites = Art("room 4 question", 3);
        level.level4PossibleAnswerSprites = Art("room 4 answer", 5);
        level.level4CorrectAnswerSpriteNum = answerKForQuestionK;

        game.titleOverlay = Make("title", null);
        game.titleMainMenuButton = Button("title button", game.titleOverlay);
        game.mainMenu = Make("main menu", null);
        game.startCollider = Button("start", game.mainMenu);
        game.creditsCollider = Button("credits", game.mainMenu);
        game.exitCollider = Button("exit", game.mainMenu);
        game.creditsParent = Make("credits panel", null);
        CloseButton("close credits", game.creditsParent);
        game.mainMenuOverlay = Make("menu overlay", null);
        game.mainMenuButton = Button("main menu button", game.mainMenuOverlay);
        game.exitGameButton = Button("exit game button", game.mainMenuOverlay);
        CloseButton("close menu overlay", game.mainMenuOverlay);

        game.hudObj = Make("hud", null);
        game.collectables = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // collectableNum counts from 0 while the names count from 1, so keepsake 3 gets 2. The
            // renderer starts on the plain sprite; the tests expect the outline sprite while a
            // keepsake is selected.
            game.collectables[i] = Clickable<CollectableController>($"keepsake {i + 1}", game.hudObj);
            CollectableController keepsake = game.collectables[i].GetComponent<CollectableController>();
            keepsake.collectableNum = i;
            keepsake.collectableCollider = game.collectables[i].GetComponent<Collider2D>();
            keepsake.plainSprite = Art($"keepsake {i + 1}");
            keepsake.outlineSprite = Art($"keepsake {i + 1} outline");
            game.collectables[i].AddComponent<SpriteRenderer>().sprite = keepsake.plainSprite;
        }
        // The hint is a root of its own rather than a child of the hud, so hiding the hud leaves
        // it as it is.
        game.hudHintObj = Make("hint", null);
        HintController hints = game.hudHintObj.AddComponent<HintController>();
        game.hudHintObj.AddComponent<SpriteRenderer>();
        CloseButton("close hint", game.hudHintObj);
        // One hint per item of a room: the tests expect item 2.3 to show room 2 hint 3.
        hints.level1HintSprites = Art("room 1 hint", 3);
        hints.level2HintSprites = Art("room 2 hint", 3);
        hints.level3HintSprites = Art("room 3 hint", 3);
        hints.level4HintSprites = Art("room 4 hint", 3);
        // Keepsakes 1 to 4, dad, mom, brother, sister, player.
        hints.level5HintSprites = Art("room 5 hint", 9);

        // Five room slots but only four doors and item groups: room 5 has neither, and its slot 4
        // is filled after the loop.
        game.levelParents = new GameObject[5];
        game.doors = new GameObject[4];
        game.itemParents = new GameObject[4];
        List<ItemController> items = new List<ItemController>();
        for (int n = 1; n <= 4; n++)
        {
            game.levelParents[n - 1] = Make($"room {n}", null);
            game.doors[n - 1] = Clickable<DoorController>($"door {n}", game.levelParents[n - 1]);
            game.itemParents[n - 1] = Make($"items {n}", game.levelParents[n - 1]);
            for (int k = 1; k <= 3; k++)
                items.Add(Clickable<ItemController>($"item {n}.{k}", game.itemParents[n - 1]).GetComponent<ItemController>());
        }
        GameObject lastRoom = game.levelParents[4] = Make("room 5", null);
        game.collectableColliders = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            game.collectableColliders[i] = Clickable<CollectableCollider>($"target {i + 1}", lastRoom);
            // colliderNum uses the same 0-based numbering as collectableNum, so target 2 and
            // keepsake 2 both get 1; the tests expect each keepsake to be taken only by its own
            // target.
            game.collectableColliders[i].GetComponent<CollectableCollider>().colliderNum = i;
        }
        game.placedCollectables = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            game.placedCollectables[i] = Make($"placed keepsake {i + 1}", lastRoom);
            // Placed keepsakes reuse the Sprite object of their hud keepsake's plain look and get
            // no collider, so they can be shown but not clicked.
            game.placedCollectables[i].AddComponent<SpriteRenderer>().sprite = game.collectables[i].GetComponent<CollectableController>().plainSprite;
        }
        // The family order dad, mom, brother, sister follows keepsakes 1 to 4 and hints 5 to 8;
        // their renderers start with no sprite.
        game.familyObjs = new[] { "dad", "mom", "brother", "sister" }.Select(name => Clickable<FamilyController>(name, lastRoom)).ToArray();
        foreach (GameObject member in game.familyObjs)
            member.AddComponent<SpriteRenderer>();
        game.playerObj = Clickable<FamilyController>("player", lastRoom);
        game.playerObj.AddComponent<SpriteRenderer>();
        // FamilyController is added before PlayerController, so GetComponent<FamilyController>
        // returns it and Click sends OnMouseDown to the two scripts in that order.
        game.playerObj.AddComponent<PlayerController>();
        game.playerEyesClose = new Sprite { name = "player eyes closed" };
        game.playerEyesOpen = new Sprite { name = "player eyes open" };
        game.continueToEnd = Button("continue to end", lastRoom);

        game.questionOverlay = Make("question", null);
        game.questionImage = Make("question image", game.questionOverlay);
        game.questionImage.AddComponent<SpriteRenderer>();
        game.answerObjs = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            game.answerObjs[i] = Button($"answer {i + 1}", game.questionOverlay);
            game.answerObjs[i].AddComponent<SpriteRenderer>();
        }
        // The wrong and correct panels are children of the question overlay, so hiding the overlay
        // hides them and their buttons too.
        game.wrongAnswerObj = Make("wrong", game.questionOverlay);
        game.tryAgainButton = Button("try again", game.wrongAnswerObj);
        game.correctAnswerObj = Make("correct", game.questionOverlay);
        game.continueButton = Button("continue", game.correctAnswerObj);
        game.endOverlay = Make("end", null);
        game.continueToCreditsButton = Button("continue to credits", game.endOverlay);

        game.audioObj = Sound("music", null);
        game.audioDoorOpenObj = Sound("door open sound", "door open");
        game.audioDoorLockedObj = Sound("door locked sound", "door locked");
        GameObject clickSound = Sound("click sound", "click");
        foreach (ItemController item in items)
            item.audioClickObj = clickSound;
        game.backgroundMusic = new AudioClip { name = "background music" };
        game.openEyesMusic = new AudioClip { name = "open eyes music" };
        game.endMusic = new AudioClip { name = "end music" };
        return roots;
    }

    /// <summary>
    /// Each call makes a new Sprite, so two sprites with the same name are still different objects;
    /// only the name ties them together.
    /// </summary>
    private static Sprite Art(string name)
    {
        return new Sprite { name = name };
    }

    /// <summary>
    /// Sprites `name 1` to `name count`.
    /// </summary>
    private static List<Sprite> Art(string name, int count)
    {
        // Range(1, count) gives 1 to count, so Art("room 1 answer", 5) yields room 1 answer 1 to 5
        // at indices 0 to 4.
        return Enumerable.Range(1, count).Select(k => Art($"{name} {k}")).ToList();
    }
}
