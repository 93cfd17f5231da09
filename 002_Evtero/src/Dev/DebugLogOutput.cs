namespace Evtero.Dev
{
	/// <summary>
	/// Debug log output.
	/// </summary>
	public class DebugLogOutput: ILogOuput
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Dev.DebugLogOutput"/> class.
		/// </summary>
		public DebugLogOutput()
		{
			
		}

		#region ILogOuput implementation

		/// <summary>
		/// Discards all output; format and args are never used.
		/// </summary>
		public void WriteLine (string format, params object[] args)
		{
		}

		#endregion
	}
}
