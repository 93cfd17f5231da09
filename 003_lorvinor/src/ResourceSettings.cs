/// <summary>
/// The build's resource settings: the height of the game's coordinate system and resource set
/// (480, 640 or 720).
/// </summary>
public class ResourceSettings : global::haxe.lang.HxObject
{
	public static string RESOURCE_HEIGHT = "640";
	
}
