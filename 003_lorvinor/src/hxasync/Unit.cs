/// <summary>
/// The empty result of a task that only tells that it is done.
/// </summary>
public sealed class Unit : global::haxe.lang.HxObject
{
	static Unit()
	{
		global::Unit.NOTHING = new global::Unit();
	}
	
	
	public Unit()
	{
	}
	
	
	public static global::Unit NOTHING;
	
	public override string ToString()
	{
		return "NOTHING";
	}
	
	
}
