// Each job of the game played as a player would, on the example's own scene through the stand-in
// engine: clicks and key presses in, what is shown and heard out.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's scene is one for the whole process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so this constructor rebuilds the scene and runs one
/// frame, which calls Start on the active scripts, before every test.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        Scene.Build();
        Engine.Frame();
    }

    /// <summary>
    /// Each line clicks the object of that name, which must take the click, or presses `escape`.
    /// </summary>
    private static void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            if (line == "escape")
                Engine.PressKey(line);
            else
                Assert.True(GameObject.Find(line) != null && Engine.Click(GameObject.Find(line)), line);
        }
    }

    private static bool Shown(string name)
    {
        // Find sees only objects active in the hierarchy, so a child of a hidden parent counts as
        // not shown.
        return GameObject.Find(name) != null;
    }

    private static string SpriteOf(string name)
    {
        return GameObject.Find(name).GetComponent<SpriteRenderer>().sprite.name;
    }

    /// <summary>
    /// Clicks the answer that shows the picture of the question shown, or one that doesn't.
    /// </summary>
    private static void Answer(bool right)
    {
        // Example: room 3 question 2 is answered by room 3 answer 2. First takes the first button
        // whose match equals right, so a wrong pick is the first non-matching button; it throws
        // when no button fits.
        string wanted = SpriteOf("question image").Replace("question", "answer");
        Play(Enumerable.Range(1, 4).Select(i => $"answer {i}").First(answer => (SpriteOf(answer) == wanted) == right));
    }

    private static void PassRoom(int room)
    {
        Play($"door {room}");
        Answer(true);
        Play("continue");
    }

    private static void ReachRoomFive()
    {
        Play("title button", "start");
        for (int room = 1; room <= 4; room++)
            PassRoom(room);
    }

    private static void PlaceKeepsakes(int count)
    {
        for (int i = 1; i <= count; i++)
            Play($"keepsake {i}", $"target {i}");
    }

    [Fact]
    public void TitleButtonOpensMainMenuWithMusic()
    {
        StringWriter output = new StringWriter();
        // Run reads both lines and returns at the end of input, so the output holds three screens,
        // each ended by a blank line: the start, after the title button, and after the unknown
        // name.
        Program.Run(new StringReader("title button\nnobody\n"), output);
        string[] screens = output.ToString().Split("\n\n");
        Assert.Contains("title\n  title button\n", screens[0]);
        Assert.Contains("main menu\n  start\n", screens[1]);
        // The title overlay and its button are hidden, so no line of the second screen names them.
        Assert.DoesNotContain("title", screens[1]);
        Assert.Contains("sound: background music", screens[1]);
        Assert.StartsWith("nothing called \"nobody\" is shown\n", screens[2]);
    }

    [Fact]
    public void StartShowsRoomOneAndHudOnly()
    {
        Play("title button", "start");
        Assert.True(Shown("room 1") && Shown("hud"));
        Assert.False(Shown("main menu"));
        // Range(2, 4) is rooms 2 to 5.
        Assert.DoesNotContain(Enumerable.Range(2, 4), room => Shown($"room {room}"));
    }

    [Fact]
    public void CreditsOpenAndClose()
    {
        Play("title button", "credits");
        Assert.True(Shown("credits panel"));
        Play("close credits");
        Assert.False(Shown("credits panel"));
    }

    [Theory]
    [InlineData("exit")]
    [InlineData("start", "escape", "main menu button", "exit game button")]
    public void ExitQuitsAndStopsTheGame(params string[] lines)
    {
        bool quit = false;
        // Application.Quit raises the quitting event, which sets this flag.
        Application.quitting += () => quit = true;
        Play("title button");
        Play(lines);
        Assert.True(quit);
        // After quitting, start must still take the click but leave the main menu shown.
        Play("start");
        Assert.True(Shown("main menu"));
    }

    [Fact]
    public void EscapeOpensMenuOverlayInRoomsOnly()
    {
        // Escape on the main menu opens nothing; it opens the menu overlay only once a room is
        // shown.
        Play("title button", "escape");
        Assert.False(Shown("menu overlay"));
        Play("start", "escape");
        Assert.True(Shown("menu overlay"));
        Play("main menu button");
        Assert.True(Shown("main menu"));
        Play("close menu overlay");
        Assert.False(Shown("menu overlay"));
    }

    [Fact]
    public void ItemShowsItsRoomsHintWithClick()
    {
        Play("title button", "start");
        // Room 1 is passed first so that room 2 and its items are shown.
        PassRoom(1);
        Play("item 2.3");
        Assert.Equal("room 2 hint 3", SpriteOf("hint"));
        Assert.Contains("click", Engine.played);
        Play("close hint");
        Assert.False(Shown("hint"));
    }

    [Fact]
    public void DoorAsksRoomsQuestionWithOneRightAnswer()
    {
        Play("title button", "start");
        // The spots and the wrong answers are drawn at random, so the question is asked several times.
        for (int asked = 0; asked < 10; asked++)
        {
            Play("door 1");
            string question = SpriteOf("question image");
            Assert.Matches("^room 1 question [1-3]$", question);
            string[] answers = Enumerable.Range(1, 4).Select(i => SpriteOf($"answer {i}")).ToArray();
            Assert.Single(answers, answer => answer == question.Replace("question", "answer"));
            // Four distinct names mean no answer is offered twice.
            Assert.Equal(4, answers.Distinct().Count());
            Assert.All(answers, answer => Assert.Matches("^room 1 answer [1-5]$", answer));
        }
    }

    [Fact]
    public void WrongAnswerLocksDoorWithoutStaleHandlers()
    {
        Play("title button", "start");
        for (int room = 1; room <= 4; room++)
        {
            Play($"door {room}");
            // In each room a wrong pick must show the wrong panel, try again must close the
            // question and play the door locked sound, and the second, right try must show only
            // the correct panel.
            Answer(false);
            Assert.True(Shown("wrong"));
            Assert.False(Shown("correct"));
            Play("try again");
            Assert.Contains("door locked", Engine.played);
            Assert.False(Shown("question"));
            Play($"door {room}");
            Answer(true);
            Assert.True(Shown("correct"));
            Assert.False(Shown("wrong"));
            Play("continue");
        }
    }

    [Fact]
    public void RightAnswerGivesKeepsakeAndNextRoom()
    {
        Play("title button", "start", "door 1");
        Answer(true);
        Assert.True(Shown("correct"));
        Assert.Equal("keepsake 1", SpriteOf("keepsake 1"));
        // Room 1's keepsake appears on the hud in its plain look; the next one is still hidden.
        Assert.False(Shown("keepsake 2"));
        Play("continue");
        Assert.Contains("door open", Engine.played);
        Assert.True(Shown("room 2"));
        Assert.False(Shown("room 1") || Shown("room 3") || Shown("question"));
        for (int room = 2; room <= 4; room++)
            PassRoom(room);
        Assert.True(Shown("room 5") && Shown("player") && Shown("keepsake 4"));
        Assert.False(Shown("room 4"));
        // Arriving in room 5 shows the player and the hud keepsakes, but no keepsake is placed
        // yet.
        Assert.DoesNotContain(Enumerable.Range(1, 4), i => Shown($"placed keepsake {i}"));
    }

    [Fact]
    public void KeepsakesAreSelectedAndPlacedOnTheirOwnTarget()
    {
        ReachRoomFive();
        Play("keepsake 1");
        Assert.Equal("keepsake 1 outline", SpriteOf("keepsake 1"));
        // A second click on a selected keepsake deselects it, so the target then receives nothing.
        Play("keepsake 1", "target 1");
        Assert.Equal("keepsake 1", SpriteOf("keepsake 1"));
        Assert.False(Shown("placed keepsake 1"));
        Play("keepsake 1", "keepsake 2");
        Assert.Equal("keepsake 1", SpriteOf("keepsake 1"));
        Assert.Equal("keepsake 2 outline", SpriteOf("keepsake 2"));
        // Keepsake 2 is selected and target 1 turns it away; only target 2 places it, shows mom,
        // hides it from the hud and shows hint 2.
        Play("target 1");
        Assert.False(Shown("placed keepsake 1") || Shown("placed keepsake 2") || Shown("dad"));
        Play("target 2");
        Assert.True(Shown("placed keepsake 2") && Shown("mom"));
        Assert.False(Shown("keepsake 2"));
        Assert.Equal("room 5 hint 2", SpriteOf("hint"));
    }

    [Fact]
    public void FamilyTalksOnceAllKeepsakesArePlacedAndCountsOnce()
    {
        ReachRoomFive();
        PlaceKeepsakes(3);
        // Clicking an already filled target does nothing; dad is shown but refuses clicks until
        // all four keepsakes are placed.
        Play("target 3");
        Assert.False(Engine.Click(GameObject.Find("dad")));
        Play("keepsake 4", "target 4", "mom");
        Assert.Equal("room 5 hint 6", SpriteOf("hint"));
        // Mom's talk shows hint 6. Four clicks on dad count once, so with only dad and mom heard
        // the player's eyes stay closed.
        Play("dad", "dad", "dad", "dad", "player");
        Assert.Equal("player eyes closed", SpriteOf("player"));
        Assert.False(Shown("continue to end"));
    }

    [Fact]
    public void PlayerWakesAfterTheFamily()
    {
        ReachRoomFive();
        PlaceKeepsakes(4);
        // Once all four have talked the player's eyes open, and clicking the player shows the last
        // hint and the continue to end button.
        Play("dad", "mom", "brother", "sister");
        Assert.Equal("player eyes open", SpriteOf("player"));
        Play("player");
        Assert.Equal("room 5 hint 9", SpriteOf("hint"));
        Assert.True(Shown("continue to end"));
    }

    [Fact]
    public void EndingLeadsToCreditsAndANewGame()
    {
        ReachRoomFive();
        PlaceKeepsakes(4);
        Play("dad", "mom", "brother", "sister", "player", "continue to end");
        Assert.True(Shown("end"));
        Play("continue to credits");
        // The end leads to the main menu with the credits panel open, and nothing of the finished
        // game stays shown.
        Assert.True(Shown("main menu") && Shown("credits panel"));
        Assert.False(Shown("hud") || Shown("room 5") || Shown("hint") || Shown("end"));
        Play("start");
        Assert.True(Shown("room 1"));
        // A new game starts with no keepsakes on the hud.
        Assert.DoesNotContain(Enumerable.Range(1, 4), i => Shown($"keepsake {i}"));
        for (int room = 1; room <= 4; room++)
            PassRoom(room);
        Assert.Equal("keepsake 4", SpriteOf("keepsake 4"));
        // In the new game the family has not talked, so the player's click shows neither the end
        // button nor a hint.
        Play("player");
        Assert.False(Shown("continue to end") || Shown("hint"));
    }
}
