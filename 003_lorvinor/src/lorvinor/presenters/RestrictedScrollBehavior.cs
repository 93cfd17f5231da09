/*
 * Decides per axis whether content may scroll by rewriting the viewport size it hands to the
 * bounceable base behaviour, following the constructor flags rather than actual overflow. An
 * enabled axis whose content fits gets a viewport one unit smaller than the content; a disabled
 * axis whose content overflows gets a viewport equal to the content.
 */
namespace lorvinor.presenters
{
	public class RestrictedScrollBehavior : Evtero.Scene.BounceableScrollBehavior
	{
		public bool _horizontallyScrolled;
		public bool _verticallyScrolled;
		
		public RestrictedScrollBehavior (Evtero.IFramePulse pulse, bool horizontallyScrolled, bool verticallyScrolled) : base (pulse)
		{
			{
				this._horizontallyScrolled = horizontallyScrolled;
				this._verticallyScrolled = verticallyScrolled;
			}
		}
		
		
		public override void SetParams(Evtero.Size scrollSize, Evtero.Size contentSize)
		{
			bool hScrollNeeded = contentSize.Width > scrollSize.Width;
			bool vScrollNeeded = contentSize.Height > scrollSize.Height;
			int scrollWidth = scrollSize.Width;
			int scrollHeight = scrollSize.Height;
			if (this._horizontallyScrolled && ! hScrollNeeded)
			{
				// Example: content width 300 in a 400 viewport with horizontal scrolling on
				// becomes a 299 viewport, so the content now exceeds it by one.
				scrollWidth = contentSize.Width - 1;
			}
			 else if (( ! this._horizontallyScrolled) && hScrollNeeded)
			{
				scrollWidth = contentSize.Width;
			}
			
			if (this._verticallyScrolled && ! vScrollNeeded)
			{
				scrollHeight = contentSize.Height - 1;
			}
			 else if (( ! this._verticallyScrolled) && vScrollNeeded)
			{
				scrollHeight = contentSize.Height;
			}
			
			Evtero.Size editedScrollSize = new Evtero.Size (scrollWidth, scrollHeight);
			base.SetParams(editedScrollSize, contentSize);
		}
	}
}
