// Stand-in for tk2d, the 2D toolkit that draws the game's sprites and text and takes its touches:
// no renderer or touch screen here. It holds the members that the game's files call, keeps what
// they set for the host to read, and lets the host deliver a press.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
    public event Action OnClick;
    public event Action OnUp;

    /// <summary>The host delivers a press: the touch is released, then counts as a click.</summary>
    public void Press()
    {
        if (!enabled)
            return;
        if (OnUp != null)
            OnUp();
        if (OnClick != null)
            OnClick();
    }
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text;
}

public class tk2dSprite : MonoBehaviour
{
    /// <summary>The name of the sprite shown.</summary>
    public string spriteName { get; private set; }

    public void SetSprite(string name)
    {
        spriteName = name;
    }
}

public class tk2dClippedSprite : MonoBehaviour
{
    /// <summary>The part of the sprite shown, as fractions of its size.</summary>
    public Rect ClipRect = new Rect(0, 0, 1, 1);
}
