/// <summary>
/// Sets the glass and bun sprites from JuiceSelector.juiceselection and
/// ItemSelector.selectitemcounter, then scales box1 to box4 one after another, with each iTween's
/// oncomplete calling the next step on this object by name, and finally makes all four boxes
/// draggable. A public moveitem call rotates the chosen box to 60 degrees, stores its name, removes
/// the boxes' drag components and then makes the bun draggable. closebox turns that same box back
/// and ends the scene with the next button, particles and a sound. Selector values other than 1 or
/// 2 leave the sprites as placed in the scene.
/// </summary>
public class BoxSelection : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Name of the box passed to moveitem; closebox rotates this same object back, so moveitem must
    /// have run first.
    /// </summary>
    private string childname;

    private void Start()
    {
        if (JuiceSelector.juiceselection == 1)
        {
            UnityEngine.GameObject.Find("glass").GetComponent<tk2dSprite>().SetSprite(UnityEngine.GameObject.Find("glass").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Fill orange glass"));
        }
        if (JuiceSelector.juiceselection == 2)
        {
            UnityEngine.GameObject.Find("glass").GetComponent<tk2dSprite>().SetSprite(UnityEngine.GameObject.Find("glass").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("black grapes juice"));
        }
        childname = string.Empty;

        if (ItemSelector.selectitemcounter == 1)
        {
            UnityEngine.GameObject.Find("bun").GetComponent<tk2dSprite>().SetSprite(UnityEngine.GameObject.Find("bun").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("new (8)"));
        }

        if (ItemSelector.selectitemcounter == 2)
        {
            UnityEngine.GameObject.Find("bun").GetComponent<tk2dSprite>().SetSprite(UnityEngine.GameObject.Find("bun").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("new (7)"));
        }
        btnscales();
    }

    private void btnscales()
    {
        iTween.ScaleTo(UnityEngine.GameObject.Find("box1"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "btn2", "oncompletetarget", gameObject));
        // Random.Range with int bounds excludes the upper one, so this plays one of random1 to
        // random14; every such call in this class needs those objects in the scene.
        UnityEngine.GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<UnityEngine.AudioSource>().Play();
    }

    private void btn2()
    {
        iTween.ScaleTo(UnityEngine.GameObject.Find("box2"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "btn3", "oncompletetarget", gameObject));
        UnityEngine.GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<UnityEngine.AudioSource>().Play();
    }

    private void btn3()
    {
        iTween.ScaleTo(UnityEngine.GameObject.Find("box3"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "btn4", "oncompletetarget", gameObject));
    }

    private void btn4()
    {
        iTween.ScaleTo(UnityEngine.GameObject.Find("box4"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "boxDg", "oncompletetarget", gameObject));
    }

    private void boxDg()
    {
        // Runs only after box4's scale completes, so all four boxes gain DraggableItem and
        // jellyeffect together at the end of the chain.
        for (int i = 1; i <= 4; i++)
        {
            UnityEngine.GameObject.Find("box" + i).AddComponent<DraggableItem>();
            UnityEngine.GameObject.Find("box" + i).AddComponent<jellyeffect>();
        }
        UnityEngine.GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<UnityEngine.AudioSource>().Play();
    }

    public void moveitem(string name)
    {
        UnityEngine.MonoBehaviour.print("Drag Box");
        childname = name;
        // When the 60 degree turn ends, iTween calls bunDg on this object, which makes the bun
        // draggable.
        iTween.RotateTo(UnityEngine.GameObject.Find(childname), iTween.Hash("z", 60f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "bunDg", "oncompletetarget", gameObject));
        // All four boxes lose DraggableItem right away, so no second box can be dragged while the
        // chosen one is turning.
        for (int i = 1; i <= 4; i++)
        {
            Destroy(UnityEngine.GameObject.Find("box" + i).GetComponent<DraggableItem>());
        }
    }

    private void bunDg()
    {
        UnityEngine.GameObject.Find("bun").AddComponent<DraggableItem>();
        UnityEngine.GameObject.Find("bun").AddComponent<jellyeffect>();
        UnityEngine.GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<UnityEngine.AudioSource>().Play();
    }

    public void closebox()
    {
        // Turns the box stored by moveitem back to z 0; endscene runs when the turn completes.
        iTween.RotateTo(UnityEngine.GameObject.Find(childname), iTween.Hash("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "endscene", "oncompletetarget", gameObject));
    }

    public void endscene()
    {
        iTween.MoveTo(UnityEngine.GameObject.Find("next"), iTween.Hash("y", -2.21f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", gameObject));
        UnityEngine.GameObject.Find("starpar1").GetComponent<UnityEngine.ParticleSystem>().Play();
        UnityEngine.GameObject.Find("task1").GetComponent<UnityEngine.AudioSource>().Play();
    }

    private void nexteffect()
    {
    }

    private void next()
    {
        UnityEngine.Application.LoadLevel("Scene9");
    }

    private void Update()
    {
    }
}
