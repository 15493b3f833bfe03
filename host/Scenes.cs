/*
 * Builds each scene's objects in code when Engine.LoadPending calls Build with a scene name, after
 * it has destroyed the root objects that were not kept. Build picks a builder by name, and the
 * builders share a few helpers: Make, Sprite, Button, Draggable, Hidden, Sounds and Particles.
 * These create named root or child objects, fill the public fields of the game's scripts, and set
 * which button sends which message to which object. AddComponent sends Awake at once, so a script
 * added after the objects it uses finds them already made. Start waits for the first Step in which
 * its object is active.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene's content, as the editor would hold it: only the objects that its scripts find by
/// name or hold in public fields, with the components they use. Sprites are blank placeholders;
/// buttons send the messages that the scripts define, with the scene's number where one is taken.
/// </summary>
public static class Scenes
{
    /// <summary>The build list: a scene's index is Application.loadedLevel. Scene7, the knife, is 1.</summary>
    public static readonly string[] BuildList =
    {
        "SplashScene", "Scene7", "MainMenuScene", "SelectionScene", "BrideSpaScene", "BrideDressScene",
        "BrideMakeupScene", "GroomMakeupScene", "GroomMehndiScene", "GroomBaratScene", "MehndiHall", "BaratHall",
        "Scene1", "Scene4", "Scene5", "Scene6", "Scene8", "Scene9", "Scene10", "Scene11", "Scene12", "Scene13",
        "SimpleScene", "SubparScene", "ClosingScene", "FinishScene", "ResultMenuScene",
    };

    public static void Build(string scene)
    {
        // This line is printed before any object of the scene exists, so any Awake output from the
        // scene's scripts appears after it.
        Engine.Log("-- scene " + scene);
        switch (scene)
        {
            // The splash and its scene handler are the only objects here; both scripts get Awake
            // now and Start on the next Step.
            case "SplashScene":
                Make("SplashScene").AddComponent<SplashScene>();
                Make("GameSceneHandler").AddComponent<GameSceneHandler>();
                break;
            case "MainMenuScene": MainMenuScene(); break;
            // The new selector object is both the target of Choice's buttons and the object that
            // ItemSelector is added to. The script goes on last, after the buttons, sounds, ending
            // objects and loading bar exist.
            case "SelectionScene": Choice(Make("ItemSelector")).AddComponent<ItemSelector>(); break;
            case "BrideDressScene": BrideDressScene(); break;
            case "BrideMakeupScene": BrideMakeupScene(); break;
            case "GroomMakeupScene": GroomMakeupScene(); break;
            case "GroomMehndiScene": GroomMehndiScene(); break;
            case "GroomBaratScene": GroomBaratScene(); break;
            case "MehndiHall": MehndiHall(); break;
            case "Scene1": Choice(Make("JuiceSelector")).AddComponent<JuiceSelector>(); break;
            // Scene4 and Scene7 share one builder; the flag only changes where bun2 is placed.
            case "Scene4": SandwichScene(false); break;
            // Scene5 has no statements of its own and falls through to Scene6's case, so both
            // build the same juice machine.
            case "Scene5":
            case "Scene6": JuiceScene(); break;
            case "Scene7": SandwichScene(true); break;
            case "Scene8": BoxScene(); break;
            case "Scene9": ResultScene(); break;
            // The flag given to EndScene picks the ending: true gives starpar1 and task1, false
            // gives subpar1, subpar2, task4 and task5.
            case "Scene10": EndScene<SceneTen>(false); break;
            case "Scene11": EndScene<SceneEleven>(false); break;
            case "Scene12": EndScene<SceneTwelve>(false); break;
            case "Scene13": EndScene<SceneThirteen>(false); break;
            case "SimpleScene": EndScene<SimpleScene>(true); break;
            case "SubparScene": EndScene<SubparScene>(false); break;
            case "ClosingScene": EndScene<ClosingScene>(true); break;
            case "FinishScene": EndScene<scenefinish>(false); break;
            case "ResultMenuScene": EndScene<ResultMenu>(false); break;
        }
    }

    /// <summary>
    /// MenuObj is made first because the play button sends its message there, but MainMenu is added
    /// to it last, once every object below exists.
    /// </summary>
    static void MainMenuScene()
    {
        GameObject menu = Make("MenuObj");
        Sprite("name", 10, 0.35f);
        Button("play", menu, "play", null, 3.64f, -6);
        Make("Logo").AddComponent<Logo>();
        // Kids, Fun and Studio start at zero width and height, with z kept at 1.
        foreach (string part in new[] { "Kids", "Fun", "Studio" })
            Sprite(part).transform.localScale = new Vector3(0, 0, 1);
        Sprite("HatAnim").AddComponent<tk2dSpriteAnimator>();
        Make("MainMenu", 0, 10);
        // Yes and No are children of ExitDialog, so their local x of -1 and 1 puts them at world
        // (9, -1) and (11, -1). ExitBtn is a root object that only targets the dialog. Hiding the
        // dialog would also hide Yes and No, but not ExitBtn.
        GameObject dialog = Make("ExitDialog", 10, 0);
        dialog.AddComponent<ExitDialog>();
        Button("ExitBtn", dialog, "ExitClick", null, -6, -2.1f);
        Button("Yes", dialog, "BtnYes", null, -1, -1, dialog);
        Button("No", dialog, "BtnNo", null, 1, -1, dialog);
        // Bg_T's MeshRenderer starts disabled; its tk2dSprite still exists.
        Sprite("Bg_T").AddComponent<MeshRenderer>().enabled = false;
        GameObject music = Make("bgsound");
        // The AudioSource is added before BgSoundController, so it is already on bgsound when the
        // controller's Awake runs.
        music.AddComponent<AudioSource>();
        music.AddComponent<BgSoundController>();
        menu.AddComponent<MainMenu>();
    }

    /// <summary>The day or the drink: text, btn1 and btn2 scaled to nothing, the sounds, the ending, the loading bar.</summary>
    static GameObject Choice(GameObject selector)
    {
        Sprite("text", 0, 6);
        // btn1 and btn2 both send "btn", with 1 and 2 as the argument. They start at scale (0, 0,
        // 1), so they take no space until resized.
        Button("btn1", selector, "btn", 1, -3, 0).transform.localScale = new Vector3(0, 0, 1);
        Button("btn2", selector, "btn", 2, 3, 0).transform.localScale = new Vector3(0, 0, 1);
        Button("home", selector, "home", null, -7, 3.5f);
        Randoms();
        // The ending and the loading objects use the selector as their target, so "next" and
        // "GoToNextLevel" are also sent to it.
        Ending(selector, false);
        Loading(selector);
        return selector;
    }

    /// <summary>LoadingHandler with its hidden bar, the bar's image, and the hidden next button.</summary>
    static void Loading(GameObject next)
    {
        LoadingHandler loading = Make("LoadingHandler").AddComponent<LoadingHandler>();
        // LoadingFill is a child of LoadingBar at local (0, 0), so it sits at the bar's world
        // point (0, -3). Hiding the bar also hides the fill, because activeInHierarchy follows the
        // parent.
        loading.ref_loading_bar = Sprite("LoadingBar", 0, -3);
        loading.ref_loading_img = Sprite("LoadingFill", 0, 0, loading.ref_loading_bar).AddComponent<Image>();
        // The fill starts empty, and Show prints it as "fill 0.00".
        loading.ref_loading_img.fillAmount = 0;
        Hidden(loading.ref_loading_bar);
        // Hidden returns the object it is given, so the LoadingNext button can be hidden and
        // stored in next_btn in one step.
        loading.next_btn = Hidden(Button("LoadingNext", next, "GoToNextLevel", null, 6, -3));
    }

    static void BrideDressScene()
    {
        // MehndiSceneHandler.LoadNextScene finds the bride's holder with
        // GameObject.Find("BrideParent"), so this name must stay as it is, and the object must be
        // active when that message arrives.
        GameObject parent = Make("BrideParent");
        BriderDressHandler dress = parent.AddComponent<BriderDressHandler>();
        dress.ref_bride = Sprite("Bride", 0, 0, parent);
        // With no cupboard, each set's three buttons are root objects at x -1, 0 and 1. The pieces
        // are children of Bride at full alpha and start inactive.
        dress.ref_dress = Choices("Dress", parent, "ChangeDress", dress.ref_bride, null, false);
        dress.ref_dopata = Choices("Dopata", parent, "ChangeDopata", dress.ref_bride, null, false);
        dress.ref_jewlry = Choices("Jewelry", parent, "UpdateJewelry", dress.ref_bride, null, false);
        dress.ref_barat_jewlry = Choices("BaratJewelry", parent, "UpdateBaratJewelry", dress.ref_bride, null, false);
        // Closecupboard gets a MeshRenderer on top of the sprite, button and collider that Button
        // gives it.
        Button("Closecupboard", parent, "OpenCupboard", null, 4, 0).AddComponent<MeshRenderer>();
        Button("done", parent, "NextScene", null, 7, -3);
        // The handler is its own root object. Its hidden next button sends LoadNextScene to that
        // same object, where MehndiSceneHandler declares the method.
        MehndiSceneHandler handler = Make("MehndiSceneHandler").AddComponent<MehndiSceneHandler>();
        handler.ref_next_btn = Hidden(Button("next", handler.gameObject, "LoadNextScene", null, 7, -3));
    }

    /// <summary>
    /// Three pieces worn by the wearer, hidden (inactive, or clear where shownByAlpha), and the
    /// buttons Name + "Btn" + n, in the cupboard, that send the message with n.
    /// </summary>
    static GameObject[] Choices(string name, GameObject target, string message, GameObject wearer, GameObject cupboard, bool shownByAlpha)
    {
        // For each n from 1 to 3, the button Name + "Btn" + n goes at local x n - 2, which is -1,
        // 0 or 1, and sends the message with n, counting from 1. The piece Name + n becomes a
        // child of the wearer. For example, Choices("Dress", ...) gives DressBtn1 to DressBtn3 and
        // Dress1 to Dress3.
        var pieces = new GameObject[3];
        for (int n = 1; n <= 3; n++)
        {
            Button(name + "Btn" + n, target, message, n, n - 2, 0, cupboard);
            // Where shownByAlpha is true, the piece is active at alpha 0. Otherwise it has alpha 1
            // and is made inactive on the next line. Either way it does not show at first.
            pieces[n - 1] = Sprite(name + n, 0, 0, wearer, shownByAlpha ? 0 : 1);
            pieces[n - 1].SetActive(shownByAlpha);
        }
        return pieces;
    }

    static void BrideMakeupScene()
    {
        GameObject face = Sprite("Face");
        // The face's box is 2 by 2, set before ItemCollisionHandler is added. Engine checks this
        // box for overlap against every other enabled BoxCollider on each Step.
        face.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1);
        face.AddComponent<ItemCollisionHandler>();
        // Each handler's array comes from Colours. Element 0 is the colour named with 1, for
        // example Lips1, and the handlers' update methods take an index that starts at 0.
        Make("LipStickHandler").AddComponent<LipStickHandler>().ref_lipstick = Colours("Lips", "LipStick", face, -4);
        Make("EyesLenzHandler").AddComponent<EyesLenzHandler>().ref_lenz = Colours("Lenz", "EyeBalls", face, -5.5f);
        Make("EyeShaderHandler").AddComponent<EyeShaderHandler>().ref_shade = Colours("Shade", "EyeShader", face, -7);
    }

    /// <summary>Three colours hidden on the face, and the items Tag_1 to Tag_3 that bring them, in a column at x.</summary>
    static GameObject[] Colours(string name, string tag, GameObject face, float x)
    {
        var colours = new GameObject[3];
        for (int n = 1; n <= 3; n++)
        {
            // Each colour is a hidden child of the face at its centre, so switching one on shows
            // it on the face without moving it.
            colours[n - 1] = Hidden(Sprite(name + n, 0, 0, face));
            // Each column holds Tag_1 to Tag_3 at y = 2 - 1.5n, which is 0.5, -1 and -2.5. Each
            // item's tag is the plain tag, for example "LipStick" for LipStick_2.
            Draggable(tag + "_" + n, x, 2 - 1.5f * n).tag = tag;
        }
        return colours;
    }

    static void GroomMakeupScene()
    {
        GameObject makeup = Make("Makeup");
        MakeUp steps = makeup.AddComponent<MakeUp>();
        // makeupItems runs from top to bottom: soap at y 2, mask tube at y 0 and perfume at y -2.
        // All three send their messages to the Makeup object.
        steps.makeupItems = new[]
        {
            Button("bttn", makeup, "SoapActive", null, -7, 2),
            Button("bttn1", makeup, "masktubeActive", null, -7, 0),
            Button("bttn2", makeup, "perfumeActive", null, -7, -2),
        };
        steps.nextButton = Hidden(Button("next", makeup, "LoadNextLevel", null, 7, -3));
        // The props and the second shower start at alpha 0. They are active but clear, so their
        // scripts still run.
        Sprite("Soap", -4, -2, null, 0);
        Sprite("mask", -4, 0, null, 0);
        Sprite("tube", -4.5f, 0, null, 0);
        Sprite("perfumeSappry", -4, 2, null, 0);
        Sprite("perfumeSapprycap", -4, 2.5f, null, 0);
        Sprite("Sh0wer", 6, 3);
        Sprite("Sh0wer1", 6, 3, null, 0);
        Sprite("FaceMask", 0.6f, -0.7f, null, 0);
        Sprite("FaceMaskCream", 0.6f, -0.7f, null, 0);
        Sprite("Character", 0.6f, -1.5f);
        Particles("paani", "paani1", "parani2");
        // Loading also targets Makeup, so its hidden LoadingNext button sends GoToNextLevel to the
        // same object as the hidden next button above.
        Loading(makeup);
    }

    static void GroomMehndiScene()
    {
        GameObject holder = Make("MehndiGroom");
        MehndiGroom groom = holder.AddComponent<MehndiGroom>();
        GameObject character = Sprite("Character");
        groom.defaultDress = Sprite("DefaultDress", 0, 0, character);
        groom.closedCupboard = Button("ClosedCupboard", holder, "DestroyCupboard", null, 4, 0);
        // Cupboard returns the hidden cupboard and, through out, fills mehndiDress with three
        // clear pieces worn by Character.
        groom.oldCupboard = Cupboard("DressCupboard", "Dress", holder, "DressActive", character, out groom.mehndiDress);
        groom.nextButtonActive = Hidden(Button("NExtButton", holder, "NextCupboardActive", null, 7, -3));
        // The Dubata cupboard is built the same way at the same point, (4, 0). Both stay hidden
        // until the script shows one.
        groom.newCupboard = Cupboard("DubataCupboard", "Dubata", holder, "DubataChanging", character, out groom.Dubata);
        groom.nextSceneButton = Hidden(Button("NextSceneButton", holder, "LoadNextScene", null, 7, -2));
        groom.ref_popup_mehndi = Popup(holder);
    }

    static void GroomBaratScene()
    {
        GameObject holder = Make("GroomBarat");
        GroomBarat groom = holder.AddComponent<GroomBarat>();
        GameObject character = Sprite("Character");
        groom.defaultDress = Sprite("DefaultDress", 0, 0, character);
        groom.closedCupboard = Button("ClosedCupboard", holder, "DestroyCupboard", null, 4, 0);
        // Barat uses three cupboards where Mehndi uses two. Each has its own hidden button to move
        // on, at y -3, -1 and -2.
        groom.oldCupboard = Cupboard("DressCupboard", "Dress", holder, "DressActive", character, out groom.baratDress);
        groom.nextButtonActive = Hidden(Button("NExtButton", holder, "NextCupboardActive", null, 7, -3));
        groom.cullaCupboard = Cupboard("CullaCupboard", "Culla", holder, "CullaChanging", character, out groom.culla);
        groom.nextButtonForHaar = Hidden(Button("NExtButtonForHaar", holder, "DestroyBtn", null, 7, -1));
        groom.haarCupboard = Cupboard("HaarCupboard", "Haar", holder, "ChangingHaar", character, out groom.haar);
        groom.nextScenebtn = Hidden(Button("NextSceneButton", holder, "LoadNextScene", null, 7, -2));
        groom.ref_popup = Popup(holder);
    }

    /// <summary>A hidden cupboard with the buttons of three pieces that the groom wears clear until chosen.</summary>
    static GameObject Cupboard(string name, string piece, GameObject holder, string message, GameObject character, out GameObject[] pieces)
    {
        // The cupboard is made active and hidden only at the end. Its buttons are its children, so
        // hiding it hides them too, while the pieces stay active under the character.
        GameObject cupboard = Make(name, 4, 0);
        pieces = Choices(piece, holder, message, character, cupboard, true);
        return Hidden(cupboard);
    }

    /// <summary>The hidden popup before the hall, whose PopupYes sends GotoNextScene.</summary>
    static GameObject Popup(GameObject holder)
    {
        GameObject popup = Make("Popup");
        // PopupYes is a child of the popup, so it shows only with the popup, but it sends
        // GotoNextScene to the holder.
        Button("PopupYes", holder, "GotoNextScene", null, 0, -1, popup);
        return Hidden(popup);
    }

    static void MehndiHall()
    {
        GameObject hall = Make("MehndiHall");
        // The four dancers, Dancer1 to Dancer4, all sit at (-3, 2) as active root objects, in
        // order in ref_dancing.
        hall.AddComponent<MehndiHallHandler>().ref_dancing = Enumerable.Range(1, 4).Select(n => Sprite("Dancer" + n, -3, 2)).ToArray();
        Particles("starpar1");
        Button("NextBtn", hall, "LoadNextScene", null, 4, -6);
    }

    /// <summary>Scene5 and Scene6 alike: the machine is on the object named Scene6.</summary>
    static void JuiceScene()
    {
        // Both juice scenes name the holder Scene6, so scripts that look it up by name find it in
        // either scene.
        GameObject machine = Make("Scene6");
        JuiceMachine juice = machine.AddComponent<JuiceMachine>();
        juice.redFlow = Sprite("redFlow", -0.665f, 0.5f);
        juice.offWeightFlow = Sprite("offWeightFlow", -0.665f, 0.5f);
        Button("cap", machine, "cap", null, 2.2f, 2.8f);
        Button("jugbtn", machine, "jugbtn", null, 3.4f, -0.6f);
        // layer1's collection holds both "layer1" and "layer2", so a sprite name lookup on it can
        // find either.
        Sprite("layer1", 2.2f, 1.2f, null, 1, "layer2");
        Sprite("niddle", 3, 1.2f);
        Sounds("machinesound");
        // dr1 to dr4 sit at x -1, 0, 1 and 2 with alpha 0. item1 to item3 sit in a column at x -5,
        // y 1.5, 0 and -1.5.
        for (int n = 1; n <= 4; n++)
            Sprite("dr" + n, n - 2, 3.5f, null, 0);
        for (int n = 1; n <= 3; n++)
            Draggable("item" + n, -5, 3 - 1.5f * n);
        Sprite("glass", -0.665f, 5);
        Sprite("DepthMask", -0.665f, 0);
        Sprite("jug", 3.5f, -1.5f);
        Particles("parani1", "parani2");
        // straw is a child of strawbox, so its local (0, 0.8) puts it at world (1.9, -3.44).
        Sprite("straw", 0, 0.8f, Sprite("strawbox", 1.9f, -4.24f));
        Randoms();
        Ending(machine, true);
    }

    /// <summary>The knife (Scene7, build index 1) or the bread: the item buttons, their panels, the bun.</summary>
    static void SandwichScene(bool knife)
    {
        // Both sandwich scenes name the holder Scene7, which is also the name of build entry 1.
        GameObject holder = Make("Scene7");
        KnifeBreadSetup setup = holder.AddComponent<KnifeBreadSetup>();
        var panels = new GameObject[5];
        for (int n = 1; n <= 5; n++)
        {
            // Buttons btn1 to btn5 go at x -9 and y = 2.6 - n, which is 1.6, 0.6, -0.4, -1.4 and
            // -2.4. Each sends "btn" with its n.
            Button("btn" + n, holder, "btn", n, -9, 2.6f - n);
            panels[n - 1] = Make("ItemPanel" + n, -6.5f, 0);
            // Each panel's two foods sit at world (-6.5, 1) and (-6.5, -1). Their Awake runs now.
            // Their Start waits for a Step in which the hidden panel is active.
            Draggable("food" + n + "a", 0, 1, panels[n - 1]);
            Draggable("food" + n + "b", 0, -1, panels[n - 1]);
            Hidden(panels[n - 1]);
        }
        setup.ItemPanel1 = panels[0];
        setup.ItemPanel2 = panels[1];
        setup.ItemPanel3 = panels[2];
        setup.ItemPanel4 = panels[3];
        setup.ItemPanel5 = panels[4];
        Sprite("grid", -6.5f, 0, null, 0);
        Sprite("breadstand", 8, -0.5f);
        Sprite("bread", 3.3f, -0.5f, null, 0);
        Sprite("knifeset", 8, 0);
        Sprite("knife", 2.7f, 0, null, 0);
        // With the knife, bun2 sits at (-0.716, 0.3); with the bread it sits at (0.043, 5).
        Sprite("bun2", knife ? -0.716f : 0.043f, knife ? 0.3f : 5);
        Randoms();
        Ending(holder, true);
    }

    static void BoxScene()
    {
        GameObject holder = Make("Scene8");
        // Each collection holds the object's own name first, then the other sprite names that its
        // scripts may switch to.
        Sprite("glass", 3, 0, null, 1, "Fill orange glass", "black grapes juice");
        Sprite("bun", 5, -1.5f, null, 1, "new (8)", "new (7)");
        for (int n = 1; n <= 4; n++)
        {
            // box1 to box4 sit at x = 3n - 7.5, which is -4.5, -1.5, 1.5 and 4.5, at zero size.
            // Each lid is a child 0.5 above its box.
            GameObject box = Sprite("box" + n, 3 * n - 7.5f, 2);
            box.transform.localScale = new Vector3(0, 0, 1);
            Sprite("lid" + n, 0, 0.5f, box);
        }
        Sprite("Arrow1", 5, -0.5f);
        Randoms();
        Ending(holder, true);
        // BoxSelection is added only after the boxes, sounds and ending exist, because its Awake
        // runs on this line.
        holder.AddComponent<BoxSelection>();
    }

    static void ResultScene()
    {
        GameObject holder = Make("ResultScene");
        foreach (string button in new[] { "home", "retry", "rateus" })
            Button(button, holder, button).transform.localScale = new Vector3(0, 0, 1);
        Randoms();
        Particles("starpar1");
        Sounds("task1");
        holder.AddComponent<ResultScene>();
    }

    /// <summary>A scene that a scene-end script fills: its object, the sounds and the ending.</summary>
    static void EndScene<T>(bool stars) where T : Component
    {
        // The holder is named after the script type, for example SceneTen or scenefinish, and the
        // script is added after the ending's objects.
        GameObject holder = Make(typeof(T).Name);
        Randoms();
        Ending(holder, stars);
        holder.AddComponent<T>();
    }

    /// <summary>What endscene uses: next, out of sight, and starpar1 with task1, or subpar1, subpar2, task4 and task5.</summary>
    static void Ending(GameObject holder, bool stars)
    {
        // The next button sends "next" to the holder, so the scene's script must receive it.
        Button("next", holder, "next", null, 8.91f, 6);
        if (stars)
        {
            Particles("starpar1");
            Sounds("task1");
        }
        else
        {
            Particles("subpar1", "subpar2");
            Sounds("task4", "task5");
        }
    }

    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        // The parent is set before localPosition, so x and y are always measured from the parent.
        // The constructor registers the object in Engine's list.
        var go = new GameObject(name);
        if (parent != null)
            go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>A blank sprite whose collection holds its own name and the other names given.</summary>
    static GameObject Sprite(string name, float x = 0, float y = 0, GameObject parent = null, float alpha = 1, params string[] others)
    {
        GameObject go = Make(name, x, y, parent);
        tk2dSprite sprite = go.AddComponent<tk2dSprite>();
        // spriteNames[0] is always the object's own name, followed by any names given in others,
        // in order.
        sprite.Collection = new tk2dSpriteCollectionData(new[] { name }.Concat(others).ToArray());
        // Only alpha varies; r, g and b stay at 1. Alpha 0 gives an object that is active but
        // clear.
        sprite.color = new Color(1, 1, 1, alpha);
        return go;
    }

    static GameObject Hidden(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// arg is sent as given: null for none, or an int such as 1 or 2. A method taking an int needs
    /// it boxed as an int, not a float.
    /// </summary>
    static GameObject Button(string name, GameObject target, string message, object arg = null, float x = 0, float y = 0, GameObject parent = null)
    {
        GameObject go = Sprite(name, x, y, parent);
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        button.messageArg = arg;
        // Shell.Click needs both an enabled tk2dButton and an enabled BoxCollider on an active
        // object. The collider is 1 by 1, scaled by the object's scale.
        go.AddComponent<BoxCollider>();
        return go;
    }

    static GameObject Draggable(string name, float x, float y, GameObject parent = null)
    {
        GameObject go = Sprite(name, x, y, parent);
        // Only DraggableItem is added. Shell.Drag presses an object only if it has an enabled
        // Collider, so any collider comes from RequireComponent attributes on DraggableItem, which
        // AddComponent adds first.
        go.AddComponent<DraggableItem>();
        return go;
    }

    static void Sounds(params string[] names)
    {
        // Each name becomes its own root object with one AudioSource, which starts stopped until a
        // script plays it.
        foreach (string name in names)
            Make(name).AddComponent<AudioSource>();
    }

    static void Particles(params string[] names)
    {
        foreach (string name in names)
            Make(name).AddComponent<ParticleSystem>();
    }

    /// <summary>random1 to random14, the sounds that Random.Range(1, 15) picks from.</summary>
    static void Randoms()
    {
        // The names are random1 to random14, matching Random.Range(1, 15), which picks from 1 to
        // 14.
        Sounds(Enumerable.Range(1, 14).Select(n => "random" + n).ToArray());
    }
}
