namespace Evtero.Scene.V3.Layout
{
    /// <summary>
    /// A layout node that takes a content node from the scene builder.
    /// </summary>
    public interface ILayoutElementContentHolder
    {
        void SetContent(AbstractNode node);
    }
}
