// Each job of the game played as a player would, on the example's own scene through the stand-in
// engine: clicks and key presses in, what is shown and heard out.
using System.IO;
using UnityEngine;
using Xunit;

// The engine's scene is one for the whole process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    [Fact]
    public void TitleButtonOpensMainMenuWithMusic()
    {
        StringWriter output = new StringWriter();
        Program.Run(new StringReader("title button\nnobody\n"), output);
        string[] screens = output.ToString().Split("\n\n");
        Assert.Contains("title\n  title button\n", screens[0]);
        Assert.Contains("main menu\n  start\n", screens[1]);
        Assert.DoesNotContain("title", screens[1]);
        Assert.Contains("sound: background music", screens[1]);
        Assert.StartsWith("nothing called \"nobody\" is shown\n", screens[2]);
    }
}
