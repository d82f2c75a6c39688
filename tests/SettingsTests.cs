/*
 * Checks the settings popup: choosing a theme recolours pieces and UI text and survives a reboot,
 * the sound switch mutes audio and is saved, and the rate button opens the store page and logs a
 * tracking event.
 */
using System.Linq;
using Xunit;

public class SettingsTests : GameTest
{
    [Fact]
    public void ThemeChosenInThemePopupRecoloursAndIsRemembered()
    {
        Play();
        game.Click("Overlay/pauseButton");
        game.Click("MainMenu/settingsButton");
        game.Click("Settings/themeButton");
        Assert.Contains("Themes", game.Popups);
        // The radios mark the current theme as soon as the popup opens.
        var popup = game.Active<ThemePopup>().Single();
        // Classic is expected to be the theme in a fresh data folder, so only its radio is
        // checked.
        Assert.All(popup.GetComponentsInChildren<ThemePreview>(), p => Assert.Equal(
            p.theme.name == "Classic" ? popup.radioChecked : popup.radioUnchecked, p.radio.sprite));

        game.Click("selectNight");

        var theme = AppServices.themeService.currentTheme;
        Assert.Equal("Night", theme.name);
        var piece = game.ViewAt(0, 0);
        // A piece's background comes from the theme service for its score, so it must match the
        // new theme.
        Assert.Equal(AppServices.themeService.GetPieceColor(piece.entity.pieceScore.value), piece.background.color);
        Assert.Equal(theme.uiTextColor, game.Active<UIOverlayController>().Single().scoreLabel.color);

        // A fresh boot has to bring Night back, showing the choice was stored.
        Boot();
        Assert.Equal("Night", AppServices.themeService.currentTheme.name);
    }

    [Fact]
    public void SoundSwitchMutesAndIsRemembered()
    {
        Boot();
        Assert.False(GameServices.audioService.mute);
        game.Click("MainMenu/settingsButton");
        game.Click("Settings/soundButton");

        Assert.True(GameServices.audioService.mute);
        // Muting is also stored as sound off in user data, which the next boot reads.
        Assert.False(AppServices.userDataService.sound);

        Boot();
        Assert.True(GameServices.audioService.mute);
    }

    [Fact]
    public void RateButtonOpensStorePageAndIsTracked()
    {
        Boot();
        game.Click("MainMenu/settingsButton");
        game.Click("Settings/rateButton");

        // openedURLs records each URL the game opened; only the store page is expected.
        Assert.Equal(new[] { "market://details?id=com.example.game" }, UnityEngine.Application.openedURLs);
        Assert.Contains("TrackRate", Output);
    }
}
