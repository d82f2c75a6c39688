using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Boots the game the way the example does, in a data folder of the test's own.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    protected GameHost game;

    readonly StringWriter _console = new StringWriter();
    readonly TextWriter _stdout = Console.Out;

    protected static Contexts contexts => Contexts.sharedInstance;

    protected GameTest()
    {
        Console.SetOut(_console);
    }

    /// <summary>
    /// What the game wrote to the console: the trackers' and SDK stand-ins' logs.
    /// </summary>
    protected string Output => _console.ToString();

    /// <summary>
    /// Stores values in the saved data before the next boot, as an earlier run would have.
    /// </summary>
    protected void Saved(params (string key, object value)[] values)
    {
        Application.persistentDataPath = dataDir;
        FrameLoop.Reset();
        foreach (var (key, value) in values)
        {
            if (value is string text) PlayerPrefs.SetString(key, text);
            else PlayerPrefs.SetInt(key, value is bool flag ? (flag ? 1 : 0) : (int)value);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// A boot after the GDPR question was answered, with the tutorial done unless told otherwise.
    /// </summary>
    protected GameHost Boot(bool tutorialComplete = true)
    {
        Saved(("gdprConsent", 1), ("tutorialComplete", tutorialComplete));
        return game = GameHost.Boot(dataDir);
    }

    /// <summary>
    /// Boots with the tutorial done, on the saved board when one is given, and starts a round from
    /// the main menu.
    /// </summary>
    protected GameHost Play(params string[] board)
    {
        if (board.Length > 0)
        {
            SavedBoard(board);
            game = GameHost.Boot(dataDir);
        }
        else
        {
            Boot();
        }
        game.Click("playButton");
        game.Wait(0.5f);
        return game;
    }

    protected string Label(int x, int y) => game.ViewAt(x, y)?.label.text;

    protected string[] Row(int y) => Enumerable.Range(0, 5).Select(x => Label(x, y)).ToArray();

    /// <summary>
    /// Lays the board out as the rows given, top row first, the way a saved game is restored.
    /// </summary>
    protected void SavedBoard(params string[] rows)
    {
        var pieces = rows.SelectMany((row, i) => row.Split(' ').Select((score, x) =>
            "{\"x\":" + x + ",\"y\":" + (rows.Length - 1 - i) + ",\"score\":\"" + score + "\"}"));
        Saved(("gdprConsent", 1), ("tutorialComplete", true), ("saveGame", "{\"pieces\":[" + string.Join(",", pieces) + "]}"));
    }

    /// <summary>
    /// Links the first two neighbouring pieces of equal score found and releases.
    /// </summary>
    protected void MakeMove()
    {
        for (var x = 0; x < 5; x++)
            for (var y = 0; y < 6; y++)
                foreach (var (nx, ny) in new[] { (x + 1, y), (x, y + 1) })
                    if (Label(x, y) != null && Label(x, y) == Label(nx, ny))
                    {
                        game.Play((x, y), (nx, ny));
                        return;
                    }
        Assert.Fail("no move left");
    }

    // No piece has an equal neighbour but the two 128s at the top left.
    protected static readonly string[] OnePairLeft = {
        "128 128 64 128 64",
        "16 32 16 32 16",
        "64 128 64 128 64",
        "16 32 16 32 16",
        "64 128 64 128 64",
        "16 32 16 32 16",
    };

    protected static readonly string[] AllTwos = Enumerable.Repeat("2 2 2 2 2", 6).ToArray();

    public void Dispose()
    {
        Console.SetOut(_stdout);
        FrameLoop.Reset();
        Screen.safeArea = new Rect(0, 0, Screen.width, Screen.height);
        AdMobAdProvider.bannerShown = false;
        UnityEngine.Purchasing.UnityPurchasing.Reset();
        AdMobAdProvider.grantRewardedVideos = false;
        if (Directory.Exists(dataDir)) Directory.Delete(dataDir, true);
    }
}
