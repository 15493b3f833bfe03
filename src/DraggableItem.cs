/*
 * Lets the player drag a tk2d sprite with the mouse and reacts when it is held over fixed
 * world-space areas. OnMouseDown records the grab offset, raises the sprite's sorting order and
 * pauses its iTween motion. OnMouseDrag moves the item each frame and keeps z at -1. Matched by
 * the object's name, or by its parent's for the sandwich panel, it runs that item's step: fading
 * sprites, playing particles, or removing its own component and notifying a scene controller.
 * OnMouseUp restores the sorting order and start position and resumes tweens, and each handler
 * ends by raising its matching event.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DraggableItem : MonoBehaviour
{
    /// <summary>
    /// Never assigned in this class, so its z is 0 wherever it is used to build a screen point.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the item and the cursor at grab time; adding it back while dragging
    /// keeps the grabbed point under the pointer instead of jumping the item's centre there.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// Local position taken in Start. OnMouseUp snaps the item back here, so an item released
    /// anywhere but a completing target returns home.
    /// </summary>
    public Vector3 myPos;
    /// <summary>
    /// Sorting order from Start, put back on release after OnMouseDown raised it to 50.
    /// </summary>
    public int Sortorder;
    /// <summary>
    /// flag1 marks whether Pos has been taken; it is cleared whenever the item has moved away from
    /// Pos.
    /// </summary>
    private int flag1 = 0, flag2 = 0, flagb;
    public Vector3 Pos;

    /// <summary>
    /// Raised at the end of press, of each drag frame and of release, after this class's own
    /// handling; each has a null check, so no listener is required.
    /// </summary>
    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

    void Start()
    {
        // Both values are taken once, before any drag, so changes other code makes to the local
        // position or sorting order are undone on release.
        myPos = this.transform.localPosition;
        // Needs a tk2dSprite on the same object; without one GetComponent returns null and this
        // line throws.
        Sortorder = this.gameObject.GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {

        // For a grab whose cursor maps to world (1, 2) on an item at (1.5, 2.5), x and y of the
        // offset are (0.5, 0.5).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Order 50 draws the held item above the other sprites of the scene while it is carried.
        this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;

        // Paused so a running iTween on the item doesn't pull it away from the cursor; OnMouseUp
        // resumes it.
        iTween.Pause(this.gameObject);

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }


    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Cursor at world (2, 0) with offset (0.5, 0.5) puts the item at (2.5, 0.5).
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // z is fixed at -1 so the item stays at one depth whatever the offset's z is.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, -1);
        // Pos lags the item: one drag frame takes it, a later frame where the item has moved
        // clears the flags, and the frame after that takes it again.
        if (flag1 == 0)
        {
            Pos = this.transform.position;
            flag1 = 1;
        }
        if (Pos != this.transform.position)
        {
            flag1 = 0;
            flag2 = 0;
        }

        // The five makeup steps run only in that scene; the straw check and the checks after it
        // run in any scene.
        if (Application.loadedLevelName == "GroomMakeupScene")
        {
            // Same rectangle as the next three blocks: x from -0.65 to 1.91 and y from -1.72 to
            // 0.27, all bounds exclusive, as Over would test it.
            if (this.gameObject.transform.position.x > -0.65f)
            {
                if (this.gameObject.transform.position.y > -1.72f)
                {
                    if (this.gameObject.transform.position.x < 1.91f)
                    {
                        if (this.gameObject.transform.position.y < 0.27f)
                        {
                            if (this.transform.name == "Sh0wer")
                            {
                                // Each drag frame over the face takes 0.005 off the mask's alpha,
                                // so a full 1 clears in about 200 frames; the frame that finds it
                                // at 0 or below finishes the step.
                                if (GameObject.Find("FaceMask").GetComponent<tk2dSprite>().color.a > 0)
                                {
                                    GameObject.Find("FaceMask").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("FaceMask").GetComponent<tk2dSprite>().color.a - 0.005f);
                                    GameObject.Find("paani").GetComponent<ParticleSystem>().Play();
                                }
                                else
                                {
                                    // Finishing resets the item buttons, enables makeupItems[1],
                                    // hides the shower, stops its water and removes this
                                    // component. With the component gone OnMouseUp no longer runs
                                    // for it, so the shower is not sent back to myPos.
                                    MakeUp.Instance.ResetItems();
                                    MakeUp.Instance.makeupItems[1].GetComponent<tk2dButton>().enabled =true;
                                    GameObject.Find("Sh0wer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                    GameObject.Find("paani").GetComponent<ParticleSystem>().Stop();
                                    Destroy(this.gameObject.GetComponent<DraggableItem>());
                                }
                            }
                        }
                    }
                }
            }

            if (this.gameObject.transform.position.x > -0.65f)
            {
                if (this.gameObject.transform.position.y > -1.72f)
                {
                    if (this.gameObject.transform.position.x < 1.91f)
                    {
                        if (this.gameObject.transform.position.y < 0.27f)
                        {
                            if (this.transform.name == "Soap")
                            {
                                // Alpha grows while it is 1 or less; Color does not clamp, so the
                                // frame after it passes 1 finishes the soap and MakeUp.shower
                                // takes over.
                                if (GameObject.Find("FaceMask").GetComponent<tk2dSprite>().color.a <= 1)
                                {
                                    GameObject.Find("FaceMask").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("FaceMask").GetComponent<tk2dSprite>().color.a + 0.005f);
                                }
                                else
                                {
                                    GameObject.Find("Soap").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                    Destroy(this.gameObject.GetComponent<DraggableItem>());
                                    GameObject.Find("Makeup").GetComponent<MakeUp>().shower();
                                   
                                }
                            }
                        }
                    }
                }
            }

            if (this.gameObject.transform.position.x > -0.65f)
            {
                if (this.gameObject.transform.position.y > -1.72f)
                {
                    if (this.gameObject.transform.position.x < 1.91f)
                    {
                        if (this.gameObject.transform.position.y < 0.27f)
                        {
                            if (this.transform.name == "mask")
                            {
                                // Same build-up as the soap, on the cream layer; finishing hides
                                // the mask and tube, shows Sh0wer1 and calls MakeUp.shower1.
                                if (GameObject.Find("FaceMaskCream").GetComponent<tk2dSprite>().color.a <= 1)
                                {
                                    GameObject.Find("FaceMaskCream").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("FaceMaskCream").GetComponent<tk2dSprite>().color.a + 0.005f);
                                }
                                else
                                {
                                    GameObject.Find("paani1").GetComponent<ParticleSystem>().Stop();
                                    GameObject.Find("mask").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                    GameObject.Find("tube").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                    GameObject.Find("Sh0wer1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                                    Destroy(this.gameObject.GetComponent<DraggableItem>());

                                    GameObject.Find("Makeup").GetComponent<MakeUp>().shower1();
                                }
                            }
                        }
                    }
                }
            }

            if (this.gameObject.transform.position.x > -0.65f)
            {
                if (this.gameObject.transform.position.y > -1.72f)
                {
                    if (this.gameObject.transform.position.x < 1.91f)
                    {
                        if (this.gameObject.transform.position.y < 0.27f)
                        {
                            if (this.transform.name == "Sh0wer1")
                            {
                                // Because the test is >= 0, one more step takes alpha just under
                                // 0; the next frame then finishes and enables makeupItems[2].
                                if (GameObject.Find("FaceMaskCream").GetComponent<tk2dSprite>().color.a >= 0)
                                {
                                    GameObject.Find("FaceMaskCream").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("FaceMaskCream").GetComponent<tk2dSprite>().color.a - 0.005f);
                                    GameObject.Find("paani1").GetComponent<ParticleSystem>().Play();
                                }
                                else
                                {
                                    MakeUp.Instance.ResetItems();
                                    MakeUp.Instance.makeupItems[2].GetComponent<tk2dButton>().enabled= true;
                                    GameObject.Find("paani1").GetComponent<ParticleSystem>().Stop();
                                    GameObject.Find("Sh0wer1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                    Destroy(this.gameObject.GetComponent<DraggableItem>());
                                }
                            }
                        }
                    }
                }
            }

            // The perfume uses a lower rectangle: x from -0.8 to 1.97, y from -3.75 to -2.28.
            if (this.gameObject.transform.position.x > -0.8000002f)
            {
                if (this.gameObject.transform.position.y > -3.75f)
                {
                    if (this.gameObject.transform.position.x < 1.97f)
                    {
                        if (this.gameObject.transform.position.y < -2.28f)
                        {
                            if (this.transform.name == "perfumeSappry")
                            {
                                if (GameObject.Find("Character").GetComponent<tk2dSprite>().color.a <= 1)
                                {
                                    // 0.0002 per frame is far slower than the 0.005 of the face
                                    // steps: from 0, alpha passes 1 after about 5000 drag frames,
                                    // and then the next button is shown.
                                    GameObject.Find("Character").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("Character").GetComponent<tk2dSprite>().color.a + 0.0002f);
                                    GameObject.Find("parani2").GetComponent<ParticleSystem>().Play();
                                }
                                else
                                {
                                    MakeUp.Instance.ResetItems();
                                    MakeUp.Instance.NextButtonActive();
                                    GameObject.Find("perfumeSappry").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                    GameObject.Find("perfumeSapprycap").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                    GameObject.Find("parani2").GetComponent<ParticleSystem>().Stop();
                                    Destroy(this.gameObject.GetComponent<DraggableItem>());
                                }
                            }
                        }
                    }
                }
            }
        }


        // Runs in every scene, not only GroomMakeupScene; the straw area is x from -1.6 to 0.27, y
        // from -2.62 to -0.8.
        if (this.transform.name == "straw")
        {
            if (this.gameObject.transform.position.x > -1.6f)
            {
                if (this.gameObject.transform.position.y > -2.62f)
                {
                    if (this.gameObject.transform.position.x < 0.27f)
                    {
                        if (this.gameObject.transform.position.y < -0.8f)
                        {   
                            GameObject.Find("dr4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 12;
                            gameObject.transform.localScale = new Vector2(1,1);
                            Destroy(this.gameObject.GetComponent<DraggableItem>());
                            Destroy(this.gameObject.GetComponent<BoxCollider>());
                            // The local position is set while the straw is still under its old
                            // parent. Assigning transform.parent next keeps the world position, so
                            // the straw stays where this line put it.
                            gameObject.transform.localPosition = new Vector3(-2.562876f, 0.1743758f, -1);
                            gameObject.transform.parent = GameObject.Find("Scene6").transform;
                            GameObject.Find("Scene6").GetComponent<JuiceMachine>().outstrawbox();
                        }

                    }
                }
            }
        }

        // The drops of the juice, box and sandwich scenes: over its target area the item is left
        // where it is, without its drag, and its scene's object is told.
        if ((this.transform.name == "item1" || this.transform.name == "item2" || this.transform.name == "item3") && Over(1f, 0f, 3.5f, 2.5f))
        {
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            GameObject.Find("Scene6").GetComponent<JuiceMachine>().itemove();
        }
        if (this.transform.name == "jug" && Over(-1.6f, -0.8f, 0.27f, 1.5f))
        {
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            GameObject.Find("Scene6").GetComponent<JuiceMachine>().jugrot();
        }
        // A box on the tray opens its lid, its first child.
        if (this.transform.name.StartsWith("box") && Over(-1.5f, -2.5f, 1.5f, -0.5f))
        {
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            // GetChild(0) throws if the box has no child.
            GameObject.Find("Scene8").GetComponent<BoxSelection>().moveitem(this.transform.GetChild(0).name);
        }
        if (this.transform.name == "bun" && Over(-1.5f, -2.5f, 1.5f, -0.5f))
        {
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            GameObject.Find("Scene8").GetComponent<BoxSelection>().closebox();
        }
        // The bread goes on the board and the knife over the bun, in the same area.
        if (this.transform.name == "bread" && Over(-2.2f, -1.2f, 1.4f, 1.5f))
        {
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            GameObject.Find("Scene7").GetComponent<KnifeBreadSetup>().standout();
        }
        if (this.transform.name == "knife" && Over(-2.2f, -1.2f, 1.4f, 1.5f))
        {
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            GameObject.Find("Scene7").GetComponent<KnifeBreadSetup>().moveitem();
        }
        // An item of the open panel stays on the bun, out of its panel, so it counts once; on
        // release KnifeBreadSetup.Update makes it wobble.
        if (this.transform.parent != null && this.transform.parent.name == "ItemPanel" + KnifeBreadSetup.counter && Over(-2.2f, -1.2f, 1.4f, 1.5f))
        {
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            gameObject.transform.parent = GameObject.Find("Scene7").transform;
            KnifeBreadSetup.itemname = this.transform.name;
            GameManager.Instance.itemselect = true;
            // Goes up by one for each item placed from the panel.
            KnifeBreadSetup.endcounter++;
            GameObject.Find("Scene7").GetComponent<KnifeBreadSetup>().btntrue();
        }

        // Raised on every drag frame, including the one in which a drop removed this component,
        // since Destroy takes effect only after the frame.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        this.gameObject.GetComponent<tk2dSprite>().SortingOrder = Sortorder;
        iTween.Resume(this.gameObject);
        // Set as a local position, like myPos, so a release anywhere returns the item to its start
        // relative to its parent.
        this.gameObject.transform.localPosition = myPos;
        // Releasing the bun also hides the Arrow1 hint sprite by making it transparent.
        if (this.transform.name == "bun")
        {
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

    // True while the item is inside the area from (x1, y1) to (x2, y2).
    bool Over(float x1, float y1, float x2, float y2)
    {
        // World position, so the bounds passed in are world coordinates; all four tests are
        // strict, so an item exactly on an edge counts as outside.
        Vector3 p = this.gameObject.transform.position;
        return p.x > x1 && p.y > y1 && p.x < x2 && p.y < y2;
    }
}
