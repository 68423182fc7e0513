/*
 * Checks the menu controls by clicking at fixed screen points and reading Time.timeScale, the
 * loaded level, texture names and the console. Buttons that open a web page are checked through
 * the OpenURL line the host prints, captured with Output. Some tests add a component with the add
 * command and its field values, so that control is checked apart from the level's own setup.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void TopBarRestartsClearingTheRoundPausesAndOpensTheMenu()
    {
        // Park ends the round first; the restart at 1240,49 is given two frames before the stars
        // are cleared and time runs again.
        Park(1);
        zaman.Star = 2;
        Run("mouse 1240 49 down", "frames 1", "frames 1");
        Assert.Equal(0, zaman.Star);
        Assert.False(zaman.isFinished);
        Assert.Equal(1, Time.timeScale);
        // The button at 1130,49 toggles pause: the first press stops time and the second restarts
        // it.
        Run("mouse 1130 49 down", "frames 1");
        Assert.Equal(0, Time.timeScale);
        Run("mouse 1130 49 down", "frames 1");
        Assert.Equal(1, Time.timeScale);
        Run("mouse 1000 49 down", "frames 1");
        Assert.Equal("levelMenu", Application.loadedLevelName);
    }

    [Fact]
    public void PauseButtonStopsTimeAndSetsThePressedBackground()
    {
        // The pause component is added with its pressed texture and skin, then clicked at 130,578.
        Run("load level1", "add pause aTexture=pressed customSkin2=pauseskin", "frames 1", "mouse 130 578 down", "frames 1");
        var pause = Get<pause>("pause");
        Assert.Equal(0, Time.timeScale);
        // Pressing puts the very same texture object into the skin's onNormal background.
        Assert.Same(pause.aTexture, pause.customSkin2.button.onNormal.background);
        Run("mouse 130 578 down", "frames 1");
        Assert.Equal(0, Time.timeScale);   // it only pauses
    }

    [Fact]
    public void PauseAndPlayIconHighlightsOnHoverAndTogglesTime()
    {
        // Hovering at 632,132 without a press is enough to swap the icon to its hover texture.
        Run("load level1", "frames 1", "mouse 632 132", "frames 1");
        var icon = Get<GUITexture>("pauseandplay");
        Assert.Equal("pauseandplay_hover", icon.texture.name);
        Run("mouse 632 132 down", "frames 1");
        Assert.Equal(0, Time.timeScale);
        Run("mouse 632 132 down", "frames 1");
        Assert.Equal(1, Time.timeScale);
        // Moving to 0,0 takes the pointer off the icon, which restores the plain texture.
        Run("mouse 0 0", "frames 1");
        Assert.Equal("pauseandplay", icon.texture.name);
    }

    [Fact]
    public void PublisherLinkHighlightsAndOpensItsPage()
    {
        // The link at 1150,650 on menupu3 follows the same hover, click and restore pattern.
        Run("load menupu3", "frames 1", "mouse 1150 650", "frames 1");
        Assert.Equal("facebook_hover", Get<GUITexture>("facebook").texture.name);
        Assert.Contains("Application.OpenURL https://www.facebook.com/examplegamestudio", Output("mouse 1150 650 down", "frames 1"));
        Run("mouse 0 0", "frames 1");
        Assert.Equal("facebook", Get<GUITexture>("facebook").texture.name);
    }

    [Fact]
    public void MainMenuPlaysOpensTheStudioAndLoadsSceneZeroOnAClick()
    {
        Run("load menupu3", "frames 1");
        Assert.Contains("Application.OpenURL http://www.gamestudio.example", Output("mouse 530 432 down", "frames 1"));
        // Both the button at 530,372 and the point 250,175 load scene index 0; menupu3 is loaded
        // again in between so the second click starts fresh.
        Run("mouse 530 372 down", "frames 1");
        Assert.Equal(0, Application.loadedLevel);
        Run("load menupu3", "frames 1", "mouse 250 175 down", "frames 1");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void LoadingSpinnerTurnsAtItsSpeedInTheCentre()
    {
        // Two frames of 0.1 s at 300 degrees per second give 300 × 0.2 = 60 degrees of spin.
        Run("load levelMenu", "add c loading=true rotSpeed=300 loadingTexture=spinner", "frames 1 0.1", "frames 1 0.1");
        var spinner = Drawn("Texture", "spinner");
        Assert.Equal(60, spinner.rotation, 2);
        Assert.Equal(new Vector2(640, 360).ToString(), spinner.rect.center.ToString());
    }

    [Fact]
    public void ScrollbarPutsItsThumbIntoTheSkinAndHoldsItsValue()
    {
        // The siler component gets a value of 3 and a style named thumb, and drawing it puts that
        // style into the skin's vertical scrollbar thumb.
        Run("load levelMenu", "add siler hSbarValue=3 style=thumb", "frames 1");
        Assert.Equal("thumb", GUI.skin.verticalScrollbarThumb.name);
        Assert.Equal("3 thumb thumb", Drawn("VerticalScrollbar").text);
    }
}
