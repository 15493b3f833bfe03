/*
 * Drives the start of the game and the shared effects through a Session of text commands. The
 * tests run from the splash through the main menu, exit dialog and day choice to the loading bar.
 * Ads are checked as lines of session output that begin with [ad], either found with Said or
 * counted. Each effect test adds a bare object with one script and waits briefly, so it checks
 * only that something moved, scaled, turned or faded. MoveToMovesAfterTheDelayThenCallsBack builds
 * its objects directly and uses Receiver to catch the callback.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Splash, main menu, exit dialog, day choice, and the effects tried with add and send.</summary>
public class MenuTests
{
    [Fact]
    public void SplashOpensTheMenuWhosePlayShowsAnAdAndOpensTheDayChoice()
    {
        var s = new Session();
        // At 2.9 seconds the splash is still up; by 5.3 seconds the main menu has loaded.
        s.Run("wait 2.9");
        Assert.Equal("SplashScene", Application.loadedLevelName);
        s.Run("wait 0.3", "wait 2.1");
        Assert.Equal("MainMenuScene", Application.loadedLevelName);
        // The play button sits at 3.64, -2.1 and carries the niddle script.
        Assert.Equal(new Vector3(3.64f, -2.1f, 0), s.At("play"));
        Assert.NotNull(s.Get<niddle>("play"));
        Assert.True(s.Get<AudioSource>("bgsound").isPlaying);
        s.Run("click play");
        // Play shows a Chartboost interstitial and then opens SelectionScene.
        Assert.True(s.Said("[ad] Chartboost interstitial"));
        Assert.Equal("SelectionScene", Application.loadedLevelName);
    }

    [Fact]
    public void LogoScalesKidsFunStudioInTurnThenTheHatThenBringsTheMenu()
    {
        var s = new Session();
        // Kids, then Fun, then Studio scale from 0 to 1, half a second apart; at 0.6 seconds Kids
        // is done, Fun is part way and Studio has not begun.
        s.Run("wait 3.2", "send Logo StartLogo", "wait 0.6");
        Assert.Equal(1, s["Kids"].transform.localScale.x);
        Assert.InRange(s["Fun"].transform.localScale.x, 0.01f, 0.99f);
        Assert.Equal(0, s["Studio"].transform.localScale.x);
        s.Run("wait 0.5");
        Assert.Equal(1, s["Fun"].transform.localScale.x);
        Assert.InRange(s["Studio"].transform.localScale.x, 0.01f, 0.99f);
        s.Run("wait 0.5");
        // The menu is still on its way at 1.6 seconds and reaches the origin by 3.7 seconds.
        Assert.NotEqual(new Vector3(0, 0, 0), s.At("MainMenu"));
        s.Run("wait 2.1");
        Assert.Equal(new Vector3(0, 0, 0), s.At("MainMenu"));
    }

    [Fact]
    public void ExitDialogLocksTheMenuNoUnlocksItYesStoresAndQuits()
    {
        var s = new Session();
        // Opening the exit dialog shows a skippable Unity video, brings the dialog to the origin,
        // locks play and exit, and turns on the Bg_T backdrop.
        s.Run("wait 3.2", "wait 2.1", "click ExitBtn", "wait 0.4");
        Assert.True(s.Said("[ad] Unity skippable video"));
        Assert.Equal(new Vector3(0, 0, 0), s.At("ExitDialog"));
        Assert.False(s.Open("play") || s.Open("ExitBtn"));
        Assert.True(s.Get<MeshRenderer>("Bg_T").enabled);
        s.Run("click play");
        Assert.True(s.Said("click play: nothing happened (locked)"));
        // No unlocks both buttons, hides the backdrop and parks the dialog at x 10.
        s.Run("click No", "wait 0.4");
        Assert.True(s.Open("play") && s.Open("ExitBtn"));
        Assert.False(s.Get<MeshRenderer>("Bg_T").enabled);
        Assert.Equal(10, s.At("ExitDialog").x);
        // Run gives false once Yes is clicked, and the prefs file then holds showSplash=0.
        Assert.False(s.Run("click ExitBtn", "click Yes"));
        Assert.Contains("showSplash=0", File.ReadAllText(s.Prefs));
    }

    [Fact]
    public void DayChoiceKeepsTheBaratDayLockedLoadsAndOpensTheBrideSpa()
    {
        var s = new Session();
        // With BaratStatus unset, btn1 refuses the click and the loading bar stays hidden.
        s.Run("wait 3.2", "wait 2.1", "click play", "click btn1");
        Assert.True(s.Said("click btn1: nothing happened (locked)"));
        Assert.False(s["LoadingBar"].activeSelf);
        // The day buttons open between 0.9 and 2.1 seconds; btn1 stays shut, with its collider off
        // and its alpha at 0.5.
        s.Run("wait 0.9");
        Assert.False(s.Open("btn2"));
        s.Run("wait 1.2");
        Assert.True(s.Open("btn2") && s.Open("home"));
        Assert.False(s.Open("btn1") || s.Get<BoxCollider>("btn1").enabled);
        Assert.Equal(0.5f, s.Alpha("btn1"));
        // btn2 clears isBaratDay, shuts both buttons and shows the loading bar; an AdMob
        // interstitial follows within 3.1 seconds, and LoadingNext then opens BrideSpaScene.
        s.Run("click btn2");
        Assert.False(GameSceneHandler.Instance.isBaratDay);
        Assert.False(s.Open("btn2") || s.Open("home"));
        Assert.True(s["LoadingBar"].activeSelf);
        s.Run("wait 3.1");
        Assert.True(s.Said("[ad] AdMob interstitial"));
        s.Run("click LoadingNext");
        Assert.Equal("BrideSpaScene", Application.loadedLevelName);
    }

    [Fact]
    public void BaratDayOpensOnceBaratStatusIsOneAndHomeGoesBack()
    {
        var s = new Session();
        // Stored before the run, so SelectionScene opens btn1 at full alpha and marks
        // isMehndiDone.
        PlayerPrefs.SetInt("BaratStatus", 1);
        s.Run("wait 3.2", "load SelectionScene", "wait 2.1");
        Assert.True(s.Open("btn1"));
        Assert.Equal(1, s.Alpha("btn1"));
        Assert.True(GameSceneHandler.Instance.isMehndiDone);
        s.Run("click btn1");
        // Choosing btn1 sets isBaratDay and sets selectitemcounter to 1.
        Assert.True(GameSceneHandler.Instance.isBaratDay);
        Assert.Equal(1, ItemSelector.selectitemcounter);
        s.Run("load SelectionScene", "wait 2.1", "click home");
        Assert.Equal("MainMenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingBarFillsHalfStopsForTheAdThenFillsWithTheNextButton()
    {
        var s = new Session();
        s.Run("wait 3.2", "load SelectionScene", "wait 2.1", "click btn2", "wait 1.5");
        Image fill = s.Get<Image>("LoadingFill");
        // 1.5 seconds after btn2 the fill is about half, and it holds there at 2.9 seconds;
        // LoadingNext appears by 3.1 seconds and the fill reaches 1 two seconds later.
        Assert.InRange(fill.fillAmount, 0.49f, 0.52f);
        s.Run("wait 1.4");
        Assert.InRange(fill.fillAmount, 0.49f, 0.52f);
        Assert.False(s["LoadingNext"].activeSelf);
        s.Run("wait 0.2");
        Assert.True(s["LoadingNext"].activeSelf);
        s.Run("wait 2");
        Assert.Equal(1, fill.fillAmount);
    }

    [Theory]
    [InlineData("ArrowEffect")]
    [InlineData("ButtonEffect")]
    [InlineData("DownArrowEffect")]
    [InlineData("LeftArrowEffect")]
    [InlineData("LoopRotate")]
    [InlineData("Rotation")]
    [InlineData("ScaleBtnEffect")]
    [InlineData("arrowneweffect")]
    [InlineData("jellyeffect")]
    [InlineData("niddle")]
    [InlineData("rightarrow")]
    public void EffectMovesScalesOrTurnsItsObject(string effect)
    {
        var s = new Session();
        s.Run("add fx " + effect, "wait 0.2");
        Transform t = s["fx"].transform;
        // After 0.2 seconds, at least one of position, scale or z turn has left its starting value
        // of 0, 1 and 0.
        Assert.True(t.position != new Vector3(0, 0, 0) || t.localScale != new Vector3(1, 1, 1) || t.localEulerAngles.z != 0);
    }

    [Fact]
    public void BlinkEffectHidesThenShowsItsSprite()
    {
        var s = new Session();
        s.Run("add fx tk2dSprite BlinkEffect", "wait 0.1");
        // The sprite is hidden 0.1 seconds in and shown again by 2.1 seconds.
        Assert.Equal(0, s.Alpha("fx"));
        s.Run("wait 2");
        Assert.Equal(1, s.Alpha("fx"));
    }

    [Fact]
    public void BgScrolllingWrapsTheOffsetAndRestoresItWhenDisabled()
    {
        var s = new Session();
        // The collision and partical1 objects are made first, with particle systems, and collision
        // is playing after the wait.
        s.Run("add collision ParticleSystem MeshRenderer", "add partical1 ParticleSystem MeshRenderer", "add bg MeshRenderer bgScrollling");
        s.Get<bgScrollling>("bg").speed = 0.5f;
        s.Run("wait 2.5");
        Material material = s.Get<Renderer>("bg").sharedMaterial;
        // Speed 0.5 over 2.5 seconds gives an offset of 1.25, which wraps to 0.25, inside the 0.2
        // to 0.3 range.
        Assert.InRange(material.GetTextureOffset("_MainTex").x, 0.2f, 0.3f);
        Assert.True(s.Get<ParticleSystem>("collision").isPlaying);
        s.Get<bgScrollling>("bg").enabled = false;
        // Disabling the script puts the offset straight back to 0.
        Assert.Equal(0, material.GetTextureOffset("_MainTex").x);
    }

    [Fact]
    public void AdsCallingScriptShowsEachAd()
    {
        var s = new Session();
        s.Run("add ads AdsCallingScript", "send ads Show_Admob_Banner", "send ads Hide_Admob_Banner", "send ads Show_Admob_Interstitial",
            "send ads Show_Skipable_Unity", "send ads Show_Unity_Rewaded", "send ads Show_CB_Interstitial", "send ads Show_CB_Rewaded");
        // Each of the seven messages writes one [ad] line, hiding the banner included.
        Assert.Equal(7, s.Output.FindAll(l => l.StartsWith("[ad]")).Count);
    }

    [Fact]
    public void BgSoundControllerKeepsOneMusicAcrossLoads()
    {
        var s = new Session();
        s.Run("wait 3.2", "load SelectionScene", "load MainMenuScene", "wait 0.1");
        // After leaving the menu and coming back, exactly one bgsound object exists and it is
        // playing.
        Assert.Single(Engine.Objects, o => o.name == "bgsound");
        Assert.True(s.Get<AudioSource>("bgsound").isPlaying);
    }

    public class Receiver : MonoBehaviour
    {
        /// <summary>
        /// Arrived is the callback name handed to Moveto, and done shows that it ran.
        /// </summary>
        public bool done;
        void Arrived() => done = true;
    }

    [Fact]
    public void MoveToMovesAfterTheDelayThenCallsBack()
    {
        var s = new Session();
        var target = new GameObject("target").AddComponent<Receiver>();
        new MoveTo().Moveto(new GameObject("mover"), 2, 3, 0.5f, 0.5f, iTween.EaseType.linear, "Arrived", target.gameObject);
        // 0.4 seconds in, the mover is still at the origin; by 1.1 seconds it sits at 2, 3, 0 and
        // Arrived has run.
        s.Run("wait 0.4");
        Assert.Equal(new Vector3(0, 0, 0), s.At("mover"));
        s.Run("wait 0.7");
        Assert.Equal(new Vector3(2, 3, 0), s.At("mover"));
        Assert.True(target.done);
    }
}
