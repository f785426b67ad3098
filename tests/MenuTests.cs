// The menus: Home, Select, a level's fade and load, the quit panel, Escape, and the rules under them.
using UnityEngine;
using Xunit;

/// <summary>
/// Scenes are loaded through Host and driven by taps at world points and timed runs. The tests
/// check the printed sound lines, the loaded scene name and SCTouchBaseRoot2D.GGState. A fade
/// switches touch off (GGState 0), and after it the next scene's state is combined with the state
/// saved before it. The quit panel blocks other taps until it is cancelled. Escape quits only on
/// Android. Background music fades down before the next clip starts and then fades back up.
/// </summary>
public class MenuTests : Play
{
    [Fact]
    public void HomeToSelectToALevelAndBackHome()
    {
        Load("Home");
        Assert.True(Printed("game_unlock not owned"));
        Host.Run(0.3f);
        Pointer.Tap(0, -2);
        Assert.True(Printed("[sound] fengmian_kaishi"));
        // The start tap begins a fade, so touch is already off; it is on again (1) once Select has
        // loaded.
        Assert.Equal(0, SCTouchBaseRoot2D.GGState);
        Host.Run(2);
        Assert.Equal("Select", Host.LoadedScene);
        Assert.True(Printed("[sound] beijing_yinxiao_moshi (loop)"));
        Assert.Equal(1, SCTouchBaseRoot2D.GGState);

        Pointer.Tap(-4.5f, 1.5f);
        Assert.True(Printed("[sound] moshi_batton_click"));
        Host.Run(2);
        Assert.Equal("Level1", Host.LoadedScene);
        Assert.True(Printed("[sound] beijing_yinxiao_diyi (loop)"));

        // The top-left button at (-6.8, 4.3) leads back from the level to Select, and the one at
        // (-6.5, 4.2) leads back from Select to Home.
        Pointer.Tap(-6.8f, 4.3f);
        Host.Run(2);
        Assert.Equal("Select", Host.LoadedScene);
        Pointer.Tap(-6.5f, 4.2f);
        Host.Run(2);
        Assert.Equal("Home", Host.LoadedScene);
    }

    [Fact]
    public void QuitPanelCancelGivesTouchBackAndOkQuits()
    {
        Load("Home");
        Host.Run(0.3f);
        Pointer.Tap(-6, 4);
        Assert.Equal(0, SCTouchBaseRoot2D.GGState);
        // With the panel open, touch state is 0, so the start button tap that follows plays no
        // sound.
        Assert.NotNull(Find("VQuitPanel(Clone)"));
        Pointer.Tap(0, -2);
        Assert.False(Printed("[sound] fengmian_kaishi"));

        // Cancel at (1.5, -1) removes the panel and sets the state back to 1 without quitting; OK
        // at (-1.5, -1) requests quit.
        Pointer.Tap(1.5f, -1);
        Assert.Null(Find("VQuitPanel(Clone)"));
        Assert.Equal(1, SCTouchBaseRoot2D.GGState);
        Assert.False(Host.QuitRequested);

        Host.Run(0.2f);
        Pointer.Tap(-6, 4);
        Pointer.Tap(-1.5f, -1);
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void EscapeAtHomeQuitsOnAndroidOnly()
    {
        Load("Home");
        Input.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.False(Host.QuitRequested);

        Application.SetPlatformForTest(RuntimePlatform.Android);
        // Home is loaded again after the platform switch, and only then does Escape request quit.
        Load("Home");
        Input.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void TheFadeTurnsTouchOffAndOrsTheSavedStateIntoTheNewScenes()
    {
        Load("Home");
        SCTouchBaseRoot2D.SetCustomMode(2);
        UI_FadeOut.Create("Select");
        Host.Run(0.5f);
        Assert.Equal(0, SCTouchBaseRoot2D.GGState);
        Host.Run(0.5f);
        Assert.Equal("Select", Host.LoadedScene);
        // Mode 2 was set before the fade and mode 4 after it; once the fade ends the state is 2 |
        // 4 = 6 and the fade object is gone.
        SCTouchBaseRoot2D.SetCustomMode(4);
        Host.Run(1);
        Assert.Equal(6, SCTouchBaseRoot2D.GGState);
        Assert.False(UI_FadeOut.IsExist());
    }

    [Fact]
    public void BackgroundMusicFadesDownThenUpOnTheNextClip()
    {
        Load("Home");
        SCSound.Single.PlayBackgroundMusic("first");
        Host.Run(1.2f);
        Assert.True(SCSound.Single.IsBackgroundMusicPlaying());
        Assert.Equal(1, SCSound.Single.GetBackgroundMusicVolume(), 2);

        SCSound.Single.PlayBackgroundMusic("second");
        // After 0.25 s the volume has dropped to about half and the new clip has not started; it
        // starts within the next 0.3 s, and 0.6 s later the volume is back at 1.
        Host.Run(0.25f);
        Assert.InRange(SCSound.Single.GetBackgroundMusicVolume(), 0.4f, 0.6f);
        Assert.False(Printed("[sound] second (loop)"));
        Host.Run(0.3f);
        Assert.True(Printed("[sound] second (loop)"));
        Host.Run(0.6f);
        Assert.Equal(1, SCSound.Single.GetBackgroundMusicVolume(), 2);
    }
}
