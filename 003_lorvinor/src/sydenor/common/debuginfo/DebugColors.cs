namespace sydenor.common.debuginfo
{
	/// <summary>
	/// The colours of debug lines by level: info, warning and error.
	/// </summary>
	public class DebugColors : global::haxe.lang.HxObject
	{
		public DebugColors(global::Evtero.Color infoColor, global::Evtero.Color warningColor, global::Evtero.Color errorColor)
		{
			this._infoColor = infoColor;
			this._warningColor = warningColor;
			this._errorColor = errorColor;
		}
		
		
		public global::Evtero.Color _infoColor;
		
		public global::Evtero.Color _warningColor;
		
		public global::Evtero.Color _errorColor;
		
		public virtual global::Evtero.Color get_infoColor()
		{
			return this._infoColor;
		}
		
		
	}
}
