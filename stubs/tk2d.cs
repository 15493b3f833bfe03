// Stand-in for 2D Toolkit: tk2dSprite, tk2dButton, tk2dSpriteAnimator, tk2dSpriteAnimationClip, the
// sprite collection that names the sprites, and the namespace tk2dRuntime.TileMap. Sprites are blank.
// Written from the game's calls; it is not 2D Toolkit's code.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
    public readonly List<string> spriteNames;

    public tk2dSpriteCollectionData(params string[] spriteNames)
    {
        this.spriteNames = new List<string>(spriteNames);
    }

    /// <summary>-1 where the collection holds no sprite of that name.</summary>
    public int GetSpriteIdByName(string name) => spriteNames.IndexOf(name);
}

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);
    public int SortingOrder;
    public tk2dSpriteCollectionData Collection;
    public int spriteId;

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }
}

/// <summary>A tap sends messageName, with messageArg where the message takes one, to targetObject.</summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;
    public object messageArg;
}

public class tk2dSpriteAnimationClip
{
    public float length = 1;
}

/// <summary>Play runs the default clip; AnimationCompleted is called when it ends.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
    public tk2dSpriteAnimationClip DefaultClip = new tk2dSpriteAnimationClip();
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    float left = -1;

    public void Play()
    {
        left = DefaultClip.length;
    }

    void Update()
    {
        if (left < 0)
            return;
        left -= Time.deltaTime;
        if (left < 0 && AnimationCompleted != null)
            AnimationCompleted(this, DefaultClip);
    }
}

namespace tk2dRuntime.TileMap
{
    /// <summary>Only named by the game's using lines.</summary>
    internal static class Namespace
    {
    }
}
