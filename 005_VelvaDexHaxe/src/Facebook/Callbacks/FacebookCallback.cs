using System.Threading.Tasks;
using VelvaDex.Haxe.Facebook.Exceptions;
using Xamarin.Facebook;

namespace VelvaDex.Haxe.Facebook.Callbacks
{
	/// <summary>
	/// Turns one SDK dialog callback into a task: success gives the result, a cancel throws
	/// FacebookUserCancelledException and an SDK error throws FacebookException.
	/// </summary>
	public class FacebookCallback<T> : Java.Lang.Object, IFacebookCallback where T : Java.Lang.Object
	{
		private readonly TaskCompletionSource<T> _result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);

		public Task<T> Result
		{
			get { return _result.Task; }
		}

		public void OnSuccess(Java.Lang.Object result)
		{
			_result.TrySetResult((T)result);
		}

		public void OnCancel()
		{
			_result.TrySetException(new FacebookUserCancelledException("User cancelled the dialog."));
		}

		public void OnError(Xamarin.Facebook.FacebookException error)
		{
			_result.TrySetException(new Exceptions.FacebookException(error.Message));
		}
	}
}
