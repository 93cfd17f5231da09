/*
 * Wraps a shared HttpClient for Graph API calls that read granted permissions and fetch invitable
 * friends. Public methods build a URL or form body and pass it to Get or Post. Those helpers read
 * the body and run CheckResponse, which turns error statuses into typed Facebook exceptions. Any
 * other failure is wrapped as FacebookNoInternetException, so callers only see FacebookException
 * types. Dispose releases the client, after which no further calls work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using VelvaDex.Haxe.Facebook.DataTransfer;
using VelvaDex.Haxe.Facebook.Exceptions;

namespace VelvaDex.Haxe.Facebook
{
	public class FacebookApi : IDisposable
	{
		// VELVADEX_GRAPH_URL points the Graph API elsewhere (a test server on this machine).
		static readonly string GraphRequestBaseUrl = Environment.GetEnvironmentVariable("VELVADEX_GRAPH_URL") ?? "https://graph.facebook.com/v2.2/";
		/// <summary>
		/// Sent as the "limit" form field, so a single invitable-friends request asks for up to
		/// 5000 entries.
		/// </summary>
		const int FriendsLimit = 5000;

		/// <summary>
		/// Passed to FacebookNoPermissionException, because the error body does not say which
		/// permissions are missing.
		/// </summary>
		static readonly string[] EmptyPermissions = new string[0];
		readonly FacebookSettings _settings;
		HttpClient _client;

		public FacebookApi(FacebookSettings settings)
		{
			_client = new HttpClient();
			_settings = settings;
		}

		public async Task<IEnumerable<string>> GetCurrentPermissions(string accessToken)
		{
			// The format indexes are swapped, so the base URL ({1}) comes first and the token
			// ({0}) goes into the query string.
			var requestUrl = string.Format("{1}me/permissions?access_token={0}", accessToken, GraphRequestBaseUrl);
			var json = await Get(requestUrl);
			var response = JsonConvert.DeserializeObject<Permission>(json);

			if (response == null || response.data == null)
				throw new FacebookException("Invalid response. Permissions data is (null)");

			// The returned LINQ query is deferred, so it is re-filtered each time the caller
			// enumerates it.
			var permissions = response.data.Where(p => p.status == Permission.Granted).Select(p => p.permission);
			return permissions;
		}

		/// <summary>
		/// Re-throws FacebookException unchanged, including those raised by CheckResponse. Every
		/// other exception, such as a network or JSON parse failure, becomes
		/// FacebookNoInternetException.
		/// </summary>
		async Task<string> Get(string url)
		{
			try
			{
				var response = await _client.GetAsync(url);
				var responseText = await response.Content.ReadAsStringAsync();
				CheckResponse(response.StatusCode, responseText);
				return responseText;
			}
			catch (FacebookException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new FacebookNoInternetException(ex);
			}
		}

		public async Task<string> GetInvitableFriends(string accessToken, string pictureSize)
		{
			// With pictureSize "100" this yields
			// "id,last_name,first_name,picture.width(100).height(100)".
			var fields = "id,last_name,first_name,picture.width(" + pictureSize + ").height(" + pictureSize + ")";
			var dictionary = new Dictionary<string, string>();
			dictionary.Add("access_token", accessToken);
			dictionary.Add("limit", FriendsLimit.ToString());
			dictionary.Add("fields", fields);
			dictionary.Add("method", "get");
			return await Post(string.Format("{0}me/invitable_friends", GraphRequestBaseUrl), dictionary);
		}

		async Task<string> Post(string url, Dictionary<string, string> dictionary)
		{
			try
			{
				var response = await _client.PostAsync(url, new FormUrlEncodedContent(dictionary));
				var responseText = await response.Content.ReadAsStringAsync();
				CheckResponse(response.StatusCode, responseText);
				return responseText;
			}
			catch (FacebookException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new FacebookNoInternetException(ex);
			}
		}

		/// <summary>
		/// Checks run in order, and the first match throws. For example, code 190 with type
		/// OAuthException is neither 10, 2xx, 2 nor 100, so it reaches the unauthorized branch.
		/// Code 100 with a non-OAuth type falls through to a FacebookException carrying the raw
		/// body.
		/// </summary>
		static void CheckResponse(HttpStatusCode status, string responseText)
		{
			if (status == HttpStatusCode.BadRequest ||
				status == HttpStatusCode.Forbidden)
			{
				var errorResponse = JsonConvert.DeserializeObject<Error>(responseText);
				if (errorResponse.error != null)
				{
					// no permissions
					if (errorResponse.error.code == 10 ||
						errorResponse.error.code >= 200 && errorResponse.error.code < 300)
					{
						throw new FacebookNoPermissionException(EmptyPermissions);
					}

					// invalid access token / user deauthorized app
					if (errorResponse.error.code == 2 ||
						errorResponse.error.code == 100)
					{
						if (errorResponse.error.type == "OAuthException")
						{
							throw new FacebookException(errorResponse.error.message);
						}
					}

					// token got wiped away
					if (errorResponse.error.type == "OAuthException" ||
						errorResponse.error.code == 102)
					{
						throw new FacebookUnauthorizedCallException(errorResponse.error.message);
					}
				}
				throw new FacebookException(responseText);
			}

			// connection problems
			if (status == HttpStatusCode.NotFound ||
						status == HttpStatusCode.BadGateway ||
						status == HttpStatusCode.RequestTimeout ||
						status == HttpStatusCode.ProxyAuthenticationRequired ||
						status == HttpStatusCode.GatewayTimeout)
			{
				throw new FacebookNoInternetException(string.Format("Http status:{0}", status));
			}
		}

		/// <summary>
		/// Disposes the shared client, so any later Get or Post ends up as
		/// FacebookNoInternetException.
		/// </summary>
		public void Dispose()
		{
			_client.Dispose();
		}
	}
}
