namespace Evtero.Utils
{
	/// <summary>
	/// The value of something that has no value: a completed signal or task with no result.
	/// </summary>
	public struct Unit
	{
		public static readonly Unit Nothing = new Unit();
	}
}
