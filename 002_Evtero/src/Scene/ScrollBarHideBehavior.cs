/*
 * Abstract contract for showing and hiding a scroll bar.
 */
namespace Evtero.Scene
{
    public abstract class ScrollBarHideBehavior
    {
        public abstract void Show();
        public abstract void Hide();
    }
}
