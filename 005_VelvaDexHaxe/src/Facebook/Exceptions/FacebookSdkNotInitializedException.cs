namespace VelvaDex.Haxe.Facebook.Exceptions
{
    /// <summary>
    /// Thrown when the Facebook SDK reports that it is still not initialized after initialization.
    /// </summary>
    public class FacebookSdkNotInitializedException : FacebookException
    {
    }
}
