using System;

public class RainbowSelectedEventArgs : EventArgs
{
    /// <summary>
    /// Stays 0 until RainbowIndex is set.
    /// </summary>
    private int rainbowIndex;

    /// <summary>
    /// Creates a new <see cref="RainbowSelectedEventArgs"/> instance.
    /// </summary>
    public RainbowSelectedEventArgs() : base(){}

    /// <summary>
    /// Gets or sets the rainbow index;
    /// </summary>
    public int RainbowIndex
    {
        get { return rainbowIndex; }
        // No range check; any int, negatives included, is stored as given.
        set { rainbowIndex = value; }
    }
}
