/*
 * Runs whole boots of the game to check app-level behaviour: the GDPR answer and how it lasts
 * across boots, the reachability overlay driven by a local HTTP ping host, the error overlay
 * raised by an app error entity, and safe-area insets reaching the canvas scaler and the camera.
 * Each test works in the data folder GameTest gives it, so a later boot in the same test is
 * expected to see what an earlier one stored.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

public class AppTests : GameTest
{
    [Fact]
    public void GdprAnswerIsStoredAndReadByTracker()
    {
        // Nothing is saved first, so this boot asks the GDPR question; closing it is expected to
        // opt out of tracking and leave consent at NONE.
        game = GameHost.Boot(dataDir);
        game.Click("closeButton");
        Assert.Contains("[Tenjin] OptOut", Output);
        Assert.Equal(GdprConsent.NONE, AppServices.userDataService.gdprConsent);

        // Closing did not settle the question, so the popup returns; okButton is the answer that
        // opts in.
        game = GameHost.Boot(dataDir);
        Assert.Contains("gdprPopup", game.Popups);
        game.Click("okButton");
        Assert.Contains("[Tenjin] OptIn", Output);

        game = GameHost.Boot(dataDir);
        Assert.DoesNotContain("gdprPopup", game.Popups);
        Assert.Equal(1, AppServices.userDataService.gdprConsent);
    }

    /// <summary>
    /// Polls up to 2000 times, stepping one frame and sleeping 2 ms each time so background replies
    /// can land; on timeout it returns quietly and leaves the failure to the next assert.
    /// </summary>
    void WaitUntil(Func<bool> condition)
    {
        for (var i = 0; i < 2000 && !condition(); i++)
        {
            game.Frames(1);
            Thread.Sleep(2);
        }
    }

    [Fact]
    public void ReachabilityOverlayShowsWhilePingHostIsDown()
    {
        // Port 0 lets the OS pick a free port; the listener is stopped at once so the HttpListener
        // below can take that port as the ping host.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var host = "http://127.0.0.1:" + port + "/";
        using var server = new HttpListener();
        server.Prefixes.Add(host);
        server.Start();
        // Left pending so the game's first ping waits until the test answers it.
        var firstPing = server.GetContextAsync();
        Saved(("tutorialComplete", true));
        game = GameHost.Boot(dataDir, host);

        // The GDPR question holds the scenes back; the first ping fails once the UI scene is built.
        game.Click("okButton");
        WaitUntil(() => game.Active<Match_n_Tile.SafeAreaCanvas>().Any());
        Assert.False(contexts.app.isInitialized);
        // A 503 turns that first ping into a failure.
        firstPing.Result.Response.StatusCode = 503;
        firstPing.Result.Response.Close();
        Thread.Sleep(500);
        WaitUntil(() => contexts.app.isInitialized);
        game.Frames(2);
        Assert.Equal(Reachability.Offline, contexts.app.reachability.value);
        Assert.Contains("ReachabilityOverlay", game.Popups);

        // Answers the next single request with a default response, status 200, which should bring
        // the app back online.
        server.BeginGetContext(result => server.EndGetContext(result).Response.Close(), null);
        WaitUntil(() => !game.Popups.Contains("ReachabilityOverlay"));
        Assert.DoesNotContain("ReachabilityOverlay", game.Popups);
        Assert.Equal(Reachability.Online, contexts.app.reachability.value);
    }

    [Fact]
    public void ErrorOverlayShowsOnAppError()
    {
        Boot();
        // An Error component on any app entity is expected to open the overlay within one frame.
        contexts.app.CreateEntity().AddError("store failed");
        game.Frames(1);
        Assert.Contains("ErrorOverlay", game.Popups);
    }

    [Fact]
    public void SafeAreaInsetsReachCanvasAndCamera()
    {
        // Shrinks the usable height by 100 pixels; Dispose restores the full screen for later
        // tests.
        Screen.safeArea = new Rect(0, 0, Screen.width, Screen.height - 100);
        Boot();

        var scaler = game.Active<UnityEngine.UI.CanvasScaler>().Single();
        Assert.True(scaler.referenceResolution.y > 1920);
        var camera = game.Active<Match_n_Tile.SafeAreaCamera>().Single();
        Assert.True(camera.transform.position.y > 0);
    }
}
