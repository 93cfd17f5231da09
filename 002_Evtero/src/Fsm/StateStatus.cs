namespace Evtero.Fsm
{
	/// <summary>
	/// Where a state stands in its entry and exit; a state never entered is Exited.
	/// </summary>
	public enum StateStatus
	{
		Exited,
		Entering,
		Entered
	}

	/// <summary>
	/// Whether a state machine has been started.
	/// </summary>
	internal enum State
	{
		NotRunning,
		Running
	}
}
