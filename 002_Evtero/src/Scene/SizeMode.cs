namespace Evtero.Scene
{
    /// <summary>
    /// How a scroll item view sizes its items: each item at the size it asks for (Automatic), all
    /// at the view's fixed item size (FixedItemSize), or as they were placed (Fixed).
    /// </summary>
    public enum SizeMode
    {
        Fixed,
        Automatic,
        FixedItemSize
    }
}
