namespace Evtero.Dev
{
	/// <summary>
	/// Log.
	/// </summary>
	public static class Log
	{
		#region Fields

		/// <summary>
		/// While this is null, WriteLine does nothing.
		/// </summary>
		static ILogOuput _logOutput;

		#endregion

		#region Properties

		/// <summary>
		/// Gets a value indicating whether this instance is output configured.
		/// </summary>
		/// <value><c>true</c> if this instance is output configured; otherwise, <c>false</c>.</value>
		public static bool IsOutputConfigured
		{
			get
			{ 
				return _logOutput != null;
			}
		}

		#endregion

		#region Public interface

		/// <summary>
		/// Sets the default output.
		/// </summary>
		/// <param name="output">Output.</param>
		public static void SetDefaultOutput(ILogOuput output)
		{
			// Passing null turns logging off.
			_logOutput = output;
		}

		/// <summary>
		/// Writes the line.
		/// </summary>
		/// <param name="format">Format.</param>
		/// <param name="args">Arguments.</param>
		public static void WriteLine(string format, params object[] args)
		{
			if(_logOutput!=null)
			{
				_logOutput.WriteLine(format, args);
			}
		}
		#endregion
	}
}
