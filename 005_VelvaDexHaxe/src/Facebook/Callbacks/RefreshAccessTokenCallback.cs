/*
 * Bridges the SDK's refresh callback to a task. Whichever callback comes first settles Result, and
 * the Try methods ignore later calls. Continuations run asynchronously, not inside the SDK's
 * callback.
 */
using System.Threading.Tasks;
using Xamarin.Facebook;

namespace VelvaDex.Haxe.Facebook.Callbacks
{
	/// <summary>
	/// Turns an access token refresh into a task; a failed refresh throws FacebookException.
	/// </summary>
	public class RefreshAccessTokenCallback : Java.Lang.Object, AccessToken.IAccessTokenRefreshCallback
	{
		private readonly TaskCompletionSource<AccessToken> _result = new TaskCompletionSource<AccessToken>(TaskCreationOptions.RunContinuationsAsynchronously);

		public Task<AccessToken> Result
		{
			get { return _result.Task; }
		}

		public void OnTokenRefreshed(AccessToken accessToken)
		{
			_result.TrySetResult(accessToken);
		}

		public void OnTokenRefreshFailed(Xamarin.Facebook.FacebookException exception)
		{
			// Only the SDK error's message is carried over.
			_result.TrySetException(new Exceptions.FacebookException(exception.Message));
		}
	}
}
