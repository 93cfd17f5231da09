/*
 * Holds a Facebook app's id, namespace, request timeout and friends limit, all set by the
 * constructor and changeable later through the public setters.
 */
using System;

namespace VelvaDex.Haxe.Facebook
{
    public class FacebookSettings
    {
        public FacebookSettings(string appId, string appNamespace, TimeSpan timeOut, int friendsLimit)
        {
            FriendsLimit = friendsLimit;
            TimeOut = timeOut;
            AppNamespace = appNamespace;
            AppId = appId;
        }

        public string AppId { get; set; }
        public string AppNamespace { get; set; }
        public TimeSpan TimeOut { get; set; }
        public int FriendsLimit { get; set; }
    }
}
