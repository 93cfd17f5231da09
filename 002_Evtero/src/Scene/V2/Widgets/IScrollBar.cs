namespace Evtero.Scene.V2.Widgets
{
	/// <summary>
	/// A scroll bar as a scroll area drives it: shown, hidden, sized from the viewport and the
	/// content, and placed from the content's position.
	/// </summary>
	public interface IScrollBar
	{
		void Show();
		void Hide();
		void UpdateSize(Size viewPortSize, Size contentSize);
		void UpdatePosition(Vector2D contentPosition);
	}
}
