namespace hxasync.cancellation
{
	/// <summary>
	/// How a token source is cancelled; a null type means by a call to cancel.
	/// </summary>
	public class CancellationType : global::haxe.lang.HxObject
	{
		public CancellationType()
		{
		}
		
		
	}
}
