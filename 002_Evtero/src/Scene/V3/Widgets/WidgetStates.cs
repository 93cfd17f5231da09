using System;

namespace Evtero.Scene.V3.Widgets
{
    /// <summary>
    /// Visible state bits of a widget; Normal is none of them.
    /// </summary>
    [Flags]
    public enum WidgetState
    {
        Normal = 0,
        Disabled = 1 << 0,
        Hover = 1 << 1,
        Checked = 1 << 2
    }

    /// <summary>
    /// State bits a widget keeps for itself.
    /// </summary>
    [Flags]
    public enum WidgetInternalState
    {
        None = 0,
        CaptureTouch = 1 << 0
    }

    /// <summary>
    /// When a scroll bar shows: always, never, or only while the content can scroll.
    /// </summary>
    public enum ScrollBarStyle
    {
        AlwaysVisible,
        AlwaysHidden,
        DependsContent
    }
}
