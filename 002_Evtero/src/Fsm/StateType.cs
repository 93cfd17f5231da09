namespace Evtero.Fsm
{
	/// <summary>
	/// The kind of a state as stored in a V3 scene: one child at a time, all children together,
	/// or a final state.
	/// </summary>
	public enum StateType
	{
		Exclusive,
		Parallel,
		Final
	}
}
