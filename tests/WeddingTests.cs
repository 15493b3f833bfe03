/*
 * Scripted runs through the bride and groom wedding scenes, checking object activity, sprite
 * alpha, button enabled state, positions and logged text after typed commands. Each test starts a
 * new Session through InScene. It then sends click, drag, wait, load and send commands through
 * Session.Run and reads results through the Session helpers. Sessions share static engine state,
 * so these tests rely on the assembly attribute that disables parallel runs. The last test reopens
 * a second Session on the first one's prefs file to check that an unlock is saved.
 */
using UnityEngine;
using Xunit;

/// <summary>The bride's dress and makeup, the groom's grooming and dressing, and the mehndi hall.</summary>
public class WeddingTests
{
    /// <summary>
    /// Uses a new prefs file on each call, so nothing saved by another test carries over. It waits
    /// 3.2 seconds before the load and 0.1 seconds after it, then returns the session for further
    /// commands.
    /// </summary>
    static Session InScene(string scene)
    {
        var s = new Session();
        s.Run("wait 3.2", "load " + scene, "wait 0.1");
        return s;
    }

    [Fact]
    public void BrideIsDressedOnePieceAtATimeThenKeptForTheGroomsMakeup()
    {
        Session s = InScene("BrideDressScene");
        s.Run("click Closecupboard");
        // One click removes the cupboard's tk2dButton and hides its renderer, while the object
        // stays findable by name.
        Assert.Null(s.Get<tk2dButton>("Closecupboard"));
        Assert.False(s.Get<MeshRenderer>("Closecupboard").enabled);
        // Two picks from one group leave only the later one active, so Dress2 and Dopata3 stay and
        // Dress1 and Dopata1 are hidden.
        s.Run("click DressBtn1", "click DressBtn2", "click DopataBtn1", "click DopataBtn3", "click BaratJewelryBtn2");
        Assert.True(s["Dress2"].activeSelf && s["Dopata3"].activeSelf && s["BaratJewelry2"].activeSelf);
        Assert.False(s["Dress1"].activeSelf || s["Dopata1"].activeSelf);
        s.Run("click done");
        // With the dress and jewellery chosen, done logs the groom load and hides Bride.
        // BrideParent still exists after next loads GroomMakeupScene.
        Assert.True(s.Said("load Groom MakeUp"));
        Assert.False(s["Bride"].activeSelf);
        s.Run("click next");
        Assert.Equal("GroomMakeupScene", Application.loadedLevelName);
        Assert.True(s["BrideParent"] != null);
    }

    [Fact]
    public void BrideNextSceneWaitsForTheJewellery()
    {
        Session s = InScene("BrideDressScene");
        // Done with only a dress keeps Bride active and next hidden. Picking a jewellery item
        // makes next appear.
        s.Run("click DressBtn1", "click done");
        Assert.True(s["Bride"].activeSelf);
        Assert.False(s["next"].activeSelf);
        s.Run("click JewelryBtn3", "click done");
        Assert.True(s["Jewelry3"].activeSelf);
        Assert.True(s["next"].activeSelf);
    }

    [Fact]
    public void BrideMakeupItemDroppedOnTheFaceShowsItsColour()
    {
        Session s = InScene("BrideMakeupScene");
        s.Run("drag LipStick_2 0 0", "drag EyeBalls_3 0.3 0", "drag EyeShader_1 0 0.2");
        Assert.True(s["Lips2"].activeSelf && s["Lenz3"].activeSelf && s["Shade1"].activeSelf);
        Assert.False(s["Lips1"].activeSelf || s["Lips3"].activeSelf || s["Lenz1"].activeSelf);
        // After the drop, the lipstick sits at (-4, -1, 0) rather than at the drop point.
        Assert.Equal(new Vector3(-4, 0.5f - 1.5f, 0), s.At("LipStick_2"));
        s.Run("drag LipStick_1 0 0");
        Assert.True(s["Lips1"].activeSelf);
        Assert.False(s["Lips2"].activeSelf);
    }

    [Fact]
    public void GroomIsGroomedSoapShowerMaskShowerPerfumeThenGoesToHisMehndiDress()
    {
        Session s = InScene("GroomMakeupScene");
        // Only the first tool button starts enabled. Each later one is enabled only after the step
        // before it has finished.
        Assert.True(s.Open("bttn"));
        Assert.False(s.Open("bttn1") || s.Open("bttn2"));
        s.Run("click bttn", "drag Soap 0.6 -0.7 100");
        // One soap drag brings FaceMask alpha to between 0.5 and 0.6. A second drag fades the soap
        // out, but bttn1 stays shut until the shower has been dragged.
        Assert.InRange(s.Alpha("FaceMask"), 0.5f, 0.6f);
        s.Run("drag Soap 0.6 -0.7 100");
        Assert.Equal(0, s.Alpha("Soap"));
        Assert.False(s.Open("bttn1"));
        s.Run("wait 3.1");
        // After the 3.1 second wait, the shower carries exactly one DraggableItem.
        Assert.Single(s["Sh0wer"].GetComponents<DraggableItem>());
        s.Run("drag Sh0wer 0.6 -0.7 210");
        Assert.True(s.Open("bttn1"));
        Assert.False(s.Open("bttn2"));
        s.Run("click bttn1", "drag mask 0.6 -0.7 200", "wait 3.1");
        Assert.Single(s["Sh0wer1"].GetComponents<jellyeffect>());
        s.Run("drag Sh0wer1 0.6 -0.7 210");
        Assert.True(s.Open("bttn2"));
        Assert.False(s["next"].activeSelf);
        s.Run("click bttn2", "drag perfumeSappry 0.5 -3 5");
        Assert.True(s["next"].activeSelf);
        Assert.Equal(0, s.Alpha("perfumeSappry"));
        s.Run("click next", "wait 3.1", "click LoadingNext");
        Assert.Equal("GroomMehndiScene", Application.loadedLevelName);
    }

    [Fact]
    public void GroomOfTheBaratDayGoesToHisBaratDress()
    {
        Session s = InScene("GroomMakeupScene");
        // Setting the flag before GoToNextLevel sends the groom to GroomBaratScene.
        GameSceneHandler.Instance.isBaratDay = true;
        s.Run("send Makeup GoToNextLevel");
        Assert.Equal("GroomBaratScene", Application.loadedLevelName);
    }

    [Fact]
    public void GroomMehndiDressCupboardDressDubataPopupThenHall()
    {
        Session s = InScene("GroomMehndiScene");
        s.Run("click ClosedCupboard", "click DressBtn3", "click NExtButton", "click DubataBtn2", "click NextSceneButton");
        Assert.Equal(1, s.Alpha("Dress3"));
        Assert.Equal(0, s.Alpha("DefaultDress"));
        Assert.Equal(1, s.Alpha("Dubata2"));
        Assert.True(s["Popup"].activeSelf);
        s.Run("click PopupYes");
        Assert.Equal("MehndiHall", Application.loadedLevelName);
        // The chosen dress is still fully visible after MehndiHall loads.
        Assert.Equal(1, s.Alpha("Dress3"));
    }

    [Fact]
    public void GroomBaratDressCupboardDressCullaHaarPopupThenHall()
    {
        Session s = InScene("GroomBaratScene");
        s.Run("click ClosedCupboard", "click DressBtn1", "click NExtButton", "click CullaBtn3", "click NExtButtonForHaar", "click HaarBtn2", "click HaarBtn1");
        // HaarBtn2 then HaarBtn1 leaves only Haar1 at alpha 1.
        Assert.Equal(new[] { 1f, 1f, 1f, 0f }, new[] { s.Alpha("Dress1"), s.Alpha("Culla3"), s.Alpha("Haar1"), s.Alpha("Haar2") });
        Assert.False(s["CullaCupboard"].activeSelf);
        s.Run("click NextSceneButton", "click PopupYes");
        Assert.True(s.Said("[ad] Chartboost interstitial"));
        Assert.Equal("BaratHall", Application.loadedLevelName);
        Assert.Equal(1, s.Alpha("Haar1"));
    }

    [Fact]
    public void MehndiHallShowsTheCoupleDancesAndOpensTheBaratDayForGood()
    {
        // Dresses the bride and the groom in one run so the hall shows both.
        Session s = InScene("BrideDressScene");
        s.Run("click DressBtn2", "click JewelryBtn1", "click done", "click next", "load GroomMehndiScene", "wait 0.1",
            "click ClosedCupboard", "click DressBtn1", "click NExtButton", "click DubataBtn1", "click NextSceneButton", "click PopupYes", "wait 0.1");
        Assert.True(s["Bride"].activeInHierarchy && s["Dress2"].activeInHierarchy);
        Assert.Equal(new Vector3(4, 0, 0), s.At("Bride"));
        Assert.Equal(new Vector3(0.8f, -0.6f, 0), s.At("Character"));
        s.Run("wait 0.5");
        // Whichever dancer is active at 0.5 seconds is inactive 0.5 seconds later.
        string dancing = s["Dancer1"].activeSelf ? "Dancer1" : "Dancer2";
        s.Run("wait 0.5");
        Assert.False(s[dancing].activeSelf);
        s.Run("wait 2.1");
        Assert.True(s.Get<ParticleSystem>("starpar1").isPlaying);
        Assert.Equal(new Vector3(4, -2, 0), s.At("NextBtn"));
        s.Run("click NextBtn", "wait 2.1");
        Assert.Equal("SelectionScene", Application.loadedLevelName);
        // Returning to SelectionScene destroys BrideParent and leaves btn1 enabled.
        Assert.Null(GameObject.Find("BrideParent"));
        Assert.True(s.Open("btn1"));

        // A new session on the same prefs file still has btn1 enabled, so the unlock was written
        // to prefs.
        var again = new Session(s.Prefs);
        again.Run("wait 3.2", "load SelectionScene", "wait 2.1");
        Assert.True(again.Open("btn1"));
    }
}
