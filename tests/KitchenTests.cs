/*
 * Drives the kitchen scenes through a Session that takes text commands: wait some seconds, load a
 * scene, click or drag an object, or send a message to a script. After each step the tests check
 * scene names, stored choices, transforms, sprite names, particles and sounds. InScene gives each
 * test the same lead-in before it loads its scene. Most tests walk one scene from its intro to the
 * next button, while the theory checks what the end of each scene shows.
 * JuiceSelector.juiceselection and KnifeBreadSetup.endcounter are read right after the steps that
 * set them.
 */
using UnityEngine;
using Xunit;

/// <summary>The juice choice and machine, the knife and bread, the box, the result, and the scene ends.</summary>
public class KitchenTests
{
    /// <summary>
    /// Waits 3.2 seconds before loading, the same lead-in the menu tests use before they send to
    /// Logo or load a scene, then waits the given time inside the scene.
    /// </summary>
    static Session InScene(string scene, float wait)
    {
        var s = new Session();
        s.Run("wait 3.2", "load " + scene, "wait " + wait);
        return s;
    }

    [Fact]
    public void JuiceChoiceOpensBothDrinksAfterTheIntro()
    {
        Session s = InScene("Scene1", 1.9f);
        // At 1.9 seconds btn1 is still shut and 0.3 seconds more opens it, so the intro ends
        // between 1.9 and 2.2 seconds.
        Assert.False(s.Open("btn1"));
        s.Run("wait 0.3", "click btn1");
        // btn1 stores 1 and leads to Scene5; after a reload, btn2 stores 2 and leads to Scene6.
        Assert.Equal(("Scene5", 1), (Application.loadedLevelName, JuiceSelector.juiceselection));
        s.Run("load Scene1", "wait 2.2", "click btn2");
        Assert.Equal(("Scene6", 2), (Application.loadedLevelName, JuiceSelector.juiceselection));
    }

    [Fact]
    public void JuiceMachineRunsFromTheItemsToTheStrawAndScene4()
    {
        Session s = InScene("Scene1", 2.2f);
        s.Run("click btn2", "wait 0.1");
        // The sprite id indexes the collection's names, so this checks that layer1 shows the
        // sprite called layer1 once Scene6 starts.
        Assert.Equal("layer1", s.Get<tk2dSprite>("layer1").Collection.spriteNames[s.Get<tk2dSprite>("layer1").spriteId]);
        // 2.2, 1.2 is the drop point on the machine; two items leave the cap shut, and a dropped
        // item no longer has its DraggableItem.
        s.Run("drag item1 2.2 1.2", "drag item2 2.2 1.2");
        Assert.False(s.Open("cap"));
        Assert.Null(s.Get<DraggableItem>("item1"));
        // The third item opens the cap; once pressed, the cap shuts within 0.6 seconds and the jug
        // button opens.
        s.Run("drag item3 2.2 1.2", "click cap", "wait 0.6");
        Assert.False(s.Open("cap"));
        Assert.True(s.Open("jugbtn"));
        s.Run("click jugbtn", "wait 0.6");
        Assert.True(s.Get<AudioSource>("machinesound").isPlaying);
        // 0.6 seconds after the jug button is pressed, the machine sound plays and the needle sits
        // at -20 degrees.
        Assert.Equal(-20, s["niddle"].transform.localEulerAngles.z);
        // A second press 1.5 seconds later stops the sound and opens the cap again.
        s.Run("wait 1.5", "click jugbtn", "wait 0.6");
        Assert.False(s.Get<AudioSource>("machinesound").isPlaying);
        Assert.True(s.Open("cap"));
        s.Run("click cap", "wait 1.7");
        Assert.Equal(-120, s["cap"].transform.localEulerAngles.z);
        // After the cap turns to -120, the glass has come down to y -1.966894, checked to three
        // decimals.
        Assert.Equal(-1.966894f, s.At("glass").y, 3);
        // Pouring from the jug plays parani2 rather than parani1, matching selection 2 from btn2.
        s.Run("drag jug -0.665 0.3", "wait 0.6");
        Assert.True(s.Get<ParticleSystem>("parani2").isPlaying);
        Assert.False(s.Get<ParticleSystem>("parani1").isPlaying);
        s.Run("wait 3");
        Assert.False(s["redFlow"].activeSelf);
        // After the flow ends, the straw dropped at -0.7, -1.7 goes under the Scene6 object, the
        // stars play and next slides down to y -2.21.
        s.Run("wait 2.7", "drag straw -0.7 -1.7", "wait 2.2");
        Assert.Equal("Scene6", s["straw"].transform.parent.name);
        Assert.Equal(-2.21f, s.At("next").y, 3);
        Assert.True(s.Get<ParticleSystem>("starpar1").isPlaying);
        s.Run("click next");
        Assert.Equal("Scene4", Application.loadedLevelName);
    }

    [Fact]
    public void CapPressedTwiceBeforeTheMachineRunsDoesNotBringTheGlass()
    {
        Session s = InScene("Scene5", 0.1f);
        // item3 is dragged twice and the cap is pressed twice; the second press is refused as
        // locked, so the cap stays at 0 degrees and the glass stays at y 5.
        s.Run("drag item1 2.2 1.2", "drag item2 2.2 1.2", "drag item3 2.2 1.2", "drag item3 2.2 1.2", "click cap", "wait 0.6", "click cap", "wait 1.2");
        Assert.True(s.Said("click cap: nothing happened (locked)"));
        Assert.Equal(0, s["cap"].transform.localEulerAngles.z);
        Assert.Equal(5, s.At("glass").y);
    }

    /// <summary>Opens the first four panels in turn and puts an item of each on the bun.</summary>
    static void FourItems(Session s)
    {
        // -0.5, 0.3 is the bun's drop point, and the a item of each panel goes there before the
        // next panel button is clicked.
        for (int n = 1; n <= 4; n++)
            s.Run("click btn" + n, "drag food" + n + "a -0.5 0.3");
    }

    [Fact]
    public void KnifeCutsTheBunThenFiveItemsCloseItAndOpenScene8()
    {
        Session s = InScene("Scene7", 1.2f);
        // Scene7 is level index 1.
        Assert.Equal(1, Application.loadedLevel);
        s.Run("click btn1");
        // Before the knife cuts, the first panel button is locked.
        Assert.True(s.Said("nothing happened (locked)"));
        s.Run("drag knife -0.5 0.3", "wait 3.2");
        // 3.2 seconds after the cut, bun2 has turned to 57.27 degrees; 1.1 seconds more opens btn1
        // but not btn2.
        Assert.Equal(57.27f, s["bun2"].transform.localEulerAngles.z, 2);
        s.Run("wait 1.1");
        Assert.True(s.Open("btn1"));
        Assert.False(s.Open("btn2"));
        FourItems(s);
        Assert.True(s.Open("btn5"));
        // Items placed on the bun carry jellyeffect.
        Assert.NotNull(s.Get<jellyeffect>("food1a"));
        // The fifth item, food5b here, turns bun2 back to 0 and slides next in, while the placed
        // items stay shown.
        s.Run("click btn5", "drag food5b -0.5 0.3", "wait 1.7");
        Assert.Equal(0, s["bun2"].transform.localEulerAngles.z);
        Assert.Equal(-2.21f, s.At("next").y, 3);
        Assert.True(s["food1a"].activeInHierarchy);
        s.Run("click next");
        Assert.Equal("Scene8", Application.loadedLevelName);
    }

    [Fact]
    public void BreadLeavesItsStandAndOnlyTheFifthItemEndsTheScene()
    {
        Session s = InScene("Scene4", 1.2f);
        s.Run("drag bread 0 0", "wait 2.1");
        // Dragging the bread sends its stand to x 6.05.
        Assert.Equal(6.05f, s.At("breadstand").x, 3);
        Assert.True(s.Open("btn1"));
        FourItems(s);
        s.Run("wait 1.2");
        // Four items leave endcounter at 4 and next at its parked height of 6; only the fifth
        // item, food5a, lifts bun2 to y 0.318 and brings next down to -2.21.
        Assert.Equal(4, KnifeBreadSetup.endcounter);
        Assert.Equal(6, s.At("next").y);
        s.Run("click btn5", "drag food5a -0.5 0.3", "wait 2.2");
        Assert.Equal(0.318f, s.At("bun2").y, 3);
        Assert.Equal(-2.21f, s.At("next").y, 3);
    }

    [Fact]
    public void BoxFollowsTheChoicesOpensOneBoxAndClosesOnTheBun()
    {
        Session s = InScene("Scene1", 2.2f);
        s.Run("click btn1", "load Scene8", "wait 2.5");
        tk2dSprite glass = s.Get<tk2dSprite>("glass");
        // btn1 chose selection 1, so the glass in Scene8 shows the orange fill.
        Assert.Equal("Fill orange glass", glass.Collection.spriteNames[glass.spriteId]);
        Assert.NotNull(s.Get<DraggableItem>("box4"));
        s.Run("drag box2 0 -1.5", "wait 0.6");
        // box2 dropped at 0, -1.5 opens lid2 to 60 degrees; box3 dropped after it stays at y 2, so
        // only one box opens.
        Assert.Equal(60, s["lid2"].transform.localEulerAngles.z);
        s.Run("drag box3 0 -1.5");
        Assert.Equal(2, s.At("box3").y);
        s.Run("drag bun 0 -1.5", "wait 1.7");
        // Dropping the bun closes lid2 and brings in next, which leads to Scene9.
        Assert.Equal(0, s["lid2"].transform.localEulerAngles.z);
        Assert.Equal(-2.21f, s.At("next").y, 3);
        s.Run("click next");
        Assert.Equal("Scene9", Application.loadedLevelName);
    }

    [Fact]
    public void BunFollowsTheDayChosen()
    {
        var s = new Session();
        // btn2 in SelectionScene picks the day that is not the Barat day, and Scene8 then shows
        // the bun sprite named new (7).
        s.Run("wait 3.2", "load SelectionScene", "wait 2.1", "click btn2", "load Scene8", "wait 0.1");
        tk2dSprite bun = s.Get<tk2dSprite>("bun");
        Assert.Equal("new (7)", bun.Collection.spriteNames[bun.spriteId]);
    }

    [Fact]
    public void ResultButtonsScaleInThenHomeAndRetryGoBack()
    {
        Session s = InScene("Scene9", 1.4f);
        // The result buttons open between 1.4 and 1.6 seconds; retry goes to Scene7, and home,
        // after a reload, goes to Scene1.
        Assert.False(s.Open("home"));
        s.Run("wait 0.2");
        Assert.True(s.Open("home") && s.Open("retry") && s.Open("rateus"));
        s.Run("click retry");
        Assert.Equal("Scene7", Application.loadedLevelName);
        s.Run("load Scene9", "wait 1.6", "click home");
        Assert.Equal("Scene1", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("Scene10", "SceneTen", "subpar1", "task5", true)]
    [InlineData("Scene11", "SceneEleven", "subpar1", "task5", true)]
    [InlineData("Scene12", "SceneTwelve", "subpar1", "task5", true)]
    [InlineData("Scene13", "SceneThirteen", "subpar1", "task5", true)]
    [InlineData("SubparScene", "SubparScene", "subpar2", "task4", true)]
    [InlineData("ResultMenuScene", "ResultMenu", "subpar2", "task4", true)]
    [InlineData("FinishScene", "scenefinish", null, "task4", false)]
    [InlineData("SimpleScene", "SimpleScene", "starpar1", "task1", false)]
    [InlineData("ClosingScene", "ClosingScene", "starpar1", "task1", false)]
    [InlineData("SelectionScene", "ItemSelector", "subpar1", "task5", true)]
    [InlineData("Scene1", "JuiceSelector", "subpar1", "task5", true)]
    public void SceneEndSlidesNextInWithItsEffects(string scene, string script, string particles, string sound, bool arrow)
    {
        // Each row names the scene, the script sent endscene, the particles that must play (none
        // for FinishScene), the sound, and whether next carries LeftArrowEffect.
        Session s = InScene(scene, 0.1f);
        s.Run("send " + script + " endscene", "wait 1.1");
        // 6 is where next is parked before a scene ends, so any other y means it has moved in.
        Assert.NotEqual(6, s.At("next").y);
        Assert.True(particles == null || s.Get<ParticleSystem>(particles).isPlaying);
        Assert.True(s.Get<AudioSource>(sound).isPlaying);
        Assert.Equal(arrow, s.Get<LeftArrowEffect>("next") != null);
    }
}
