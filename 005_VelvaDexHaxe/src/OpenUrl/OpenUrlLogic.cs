/*
 * Opens a URL by sending a view intent from the application context; NewTask is set because that
 * context is not an Activity.
 */
using Android.App;
using Android.Content;
using Android.Net;

namespace VelvaDex.Haxe.OpenUrl
{
    public class OpenUrlLogic
    {
        public OpenUrlLogic()
        {
        }

        public static void OpenUrl(string url)
        {
            var context = global::Android.App.Application.Context;
            var uri = Uri.Parse(url);
            var intent = new Intent(Intent.ActionView, uri);
            intent.SetFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }
    }
}
