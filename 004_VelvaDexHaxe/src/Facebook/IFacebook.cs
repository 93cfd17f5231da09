/*
 * Declares the Facebook integration contract. Calls such as Authenticate, ShowInviteFriendsDialog
 * and GetInvitableFriends return nothing; their outcome arrives through the matching success,
 * failed or cancelled events. Dialog and login progress are reported through separate events.
 * IActivityLifecycle exposes a host's activity result, pause and resume callbacks. IFacebookEvents
 * covers purchase and key-event tracking with the same signatures as IAnalyticsService.
 */
using System.Collections.Generic;

namespace VelvaDex.Haxe.Facebook
{
	public interface IActivityLifecycle<TResult, TIntent>
	{
		event System.Action<int, TResult, TIntent> Resulted;
		event System.Action Paused;
		event System.Action Resumed;
	}

	public interface IFacebook : System.IDisposable
	{
		void Logout();
		void Authenticate(string[] permissions = null, bool ignoreCachedToken = false);
		void ShowInviteFriendsDialog(string title, string message, string[] friends);
		void GetInvitableFriends(string pictureSize);
		void CheckIfNeedsNewToken();
		event System.Action DialogOpened;
		event System.Action DialogClosed;
		event System.Action<string> AuthenticationSuccess;
		event System.Action<string> AuthenticationFailed;
		event System.Action AuthenticationCancelled;
		event System.Action<string[]> FriendsInviteSuccess;
		event System.Action<string> FriendsInviteFailed;
		event System.Action FriendsInviteCancelled;
		event System.Action<string> GetInvitableFriendsSuccess;
		event System.Action<string> GetInvitableFriendsFailed;
		event System.Action GetInvitableFriendsCancelled;
		event System.Action<bool> NeedsAccessToken;
		event System.Action LoginReached;
		event System.Action<IEnumerable<string>> LoginCompleted;
	}

	public interface IFacebookEvents
	{
		void TrackPurchaseEvent(double cost, string currency);

		void TrackPurchaseEvent(string eventName, double cost, string currency);

		void TrackKeyPerformanceEvent(string eventName, int count);
	}
}
