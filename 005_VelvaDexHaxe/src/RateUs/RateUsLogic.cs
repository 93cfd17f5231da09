/*
 * Opens the app's store listing so the user can rate it, using the installed market app first and
 * falling back to the Play web page.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Uri = Android.Net.Uri;

namespace VelvaDex.Haxe.RateUs
{
    public class RateUsLogic
    {
        public RateUsLogic()
        {
        }

        public void OpenRateUsPage()
        {
            Context context = global::Android.App.Application.Context;

            var uri = Uri.Parse("market://details?id=" + context.PackageName);
            Intent intent = new Intent(Intent.ActionView, uri);
            // NewTask is needed because the activity is started from the application context
            // rather than from an activity.
            intent.AddFlags(ActivityFlags.NoHistory | ActivityFlags.NewTask | ActivityFlags.NewDocument | ActivityFlags.MultipleTask);
            try
            {
                context.StartActivity(intent);
            }
            catch (ActivityNotFoundException e)
            {
                // Reached only when no app handles market links; the same package id is then sent
                // to the Play web page.
                var gPlayUri = Uri.Parse("http://play.google.com/store/apps/details?id=" + context.PackageName);
                Intent browserIntent = new Intent(Intent.ActionView, gPlayUri);
                browserIntent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(browserIntent);
            }
        }
    }
}
