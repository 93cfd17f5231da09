/*
 * Sends one HTTP request per instance on a background task and reports through events: StatusCode
 * with the numeric code, then either Success with the body bytes or Error with a message and, for
 * a non-success code, the body bytes. The constructor parses the method, stores the headers, body
 * and content type, and starts the timeout countdown. An empty or invalid URL leaves the Uri null,
 * and Send then reports "no url". All instances share one static HttpClient, built once with a
 * proxy when the network settings enable one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;


namespace VelvaDex.Haxe.Networking
{
    public class HaxeHttpClient
    {
        /// <summary>
        /// The handlers default to no-ops so they can be raised without null checks, and all except
        /// the "no url" Error are raised from the background task.
        /// </summary>
        public event Action<string, object> Error = (message, e) => { };
        public event Action<object> Success = f => { };
        public event Action<float> Progress = progress => { };
        public event Action<int> StatusCode = code => { };

        

        const string CharsetIdentifier = "charset=";
        const string ContentLengthHeader = "Content-Length";
        private static readonly HttpClient _client;
        static HaxeHttpClient()
        {
            // Runs once per process, so proxy settings changed later do not affect requests.
            _client = NetworkSettings.Instance.IsProxyEnabled ?
                new HttpClient(new HttpClientHandler
                {
                    Proxy = NetworkSettings.Instance.GetProxy()
                })
                :
                new HttpClient();
        }
        const char ContentTypeOptionsDelimiter = ';';

        const int DefaultRequestTimeout = 15000;

        string[] _contentTypeOptions;

        private readonly HttpMethod _requestMethod;
        private readonly string _contentType;
        private readonly KeyValuePair<string, string>[] _headers;
        private readonly object _data;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private Uri _uri;

        public HaxeHttpClient(string requestMethod, string contentType, KeyValuePair<string, string>[] headers, object data, string uri, int timeout)
        {
            _requestMethod = ParseHttpMethodString(requestMethod);
            _contentType = contentType;
            _headers = headers;
            _data = data;
            // The countdown starts here, not at Send, so any delay before Send counts against it;
            // a timeout of zero or less falls back to 15000 ms.
            _cancellationTokenSource = new CancellationTokenSource(timeout > 0 ? timeout : DefaultRequestTimeout);
            TrySetUri(uri);
        }

        /// <summary>
        /// ContentType and CharSet read _contentTypeOptions, which only ParseContentType fills, so
        /// they are valid only after that call.
        /// </summary>
        string ContentType => _contentTypeOptions[0];
        /// <summary>
        /// For "text/plain; charset=utf-8" the options are "text/plain" and "charset=utf-8", which
        /// gives CharSet "utf-8"; only the second option is read.
        /// </summary>
        string CharSet => _contentTypeOptions.Length > 1 ? _contentTypeOptions[1].Replace(CharsetIdentifier, string.Empty) : null;


        void TrySetUri(string uriValue)
        {
            if (string.IsNullOrEmpty(uriValue))
                return;

            try
            {
                // An invalid URL throws UriFormatException, which derives from FormatException,
                // and leaves _uri null.
                _uri = new Uri(uriValue);
            }
            catch (FormatException)
            {
                
            }
        }

        public void Send()
        {
            // Checked on the caller's thread, so this Error is raised before any task starts.
            if(_uri == null)
            {
                Error("no url", null);
                return;
            }
            Task.Run(async () =>
            {
                await TrySendInternal();
            });
        }

        async Task TrySendInternal()
        {
            try
            {
                var response = await SendInternal();
                var bytes = await response.Content.ReadAsByteArrayAsync();
                // StatusCode is raised before the success check, so it also fires for error codes.
                StatusCode((int)response.StatusCode);
                if (!response.IsSuccessStatusCode)
                    throw new HttpException((int)response.StatusCode, bytes);

                // Success receives the response body as a byte array.
                Success(bytes);
            }
            catch (OperationCanceledException ex)
            {
                // Both the timeout and Cancel end up here through the token, and Error then gets
                // no body.
                Error(ex.Message, null);
            }
            catch (HttpException ex)
            {
                // A non-success response reaches Error with its body bytes as the second argument.
                Error(ex.Message, ex.ResponseData);
            }
            catch (Exception ex)
            {
                Error(ex.Message, null);
            }
        }

        async Task<HttpResponseMessage> SendInternal()
        {
            var requestMessage = CreateHttpRequestMessage();
            // ResponseContentRead buffers the whole body before returning, and the token cancels
            // both the send and the read.
            var response = await _client.SendAsync(requestMessage, HttpCompletionOption.ResponseContentRead, _cancellationTokenSource.Token);
            return response;
        }

        HttpRequestMessage CreateHttpRequestMessage()
        {
            var requestMessage = new HttpRequestMessage();
            try
            {
                requestMessage.Method = _requestMethod;

                // TryAddWithoutValidation skips format checks and returns false instead of
                // throwing when a header is rejected, and that result is ignored here.
                foreach (var header in _headers)
                    requestMessage.Headers.TryAddWithoutValidation(header.Key, header.Value);

                // A GET request never carries a body, and other methods get one only when data was
                // given.
                if (requestMessage.Method != HttpMethod.Get && _data != null)
                    requestMessage.Content = ParseContent(_data);

                // The content type is set only when there is content to carry it; otherwise
                // StringContent keeps its default text/plain header.
                if (requestMessage.Content != null && _contentType != null)
                    requestMessage.Content.Headers.ContentType = ParseContentType(_contentType);


                requestMessage.RequestUri = _uri;
            }
            catch
            {
                throw;
            }


            return requestMessage;
        }

        HttpMethod ParseHttpMethodString(string requestMethod)
        {
            // Matching ignores case, so "post" gives HttpMethod.Post; any other verb, such as
            // PATCH, throws from the constructor.
            if (requestMethod.Equals("POST", StringComparison.OrdinalIgnoreCase))
                return HttpMethod.Post;
            if (requestMethod.Equals("GET", StringComparison.OrdinalIgnoreCase))
                return HttpMethod.Get;
            if (requestMethod.Equals("DELETE", StringComparison.OrdinalIgnoreCase))
                return HttpMethod.Delete;
            if (requestMethod.Equals("PUT", StringComparison.OrdinalIgnoreCase))
                return HttpMethod.Put;
            throw new ArgumentException("Requested http method is not supported. Try: POST, GET, DELETE or PUT.");
        }

        System.Net.Http.Headers.MediaTypeHeaderValue ParseContentType(string contentType)
        {
            _contentTypeOptions = GetContentTypeOptions(contentType).ToArray();
            return new System.Net.Http.Headers.MediaTypeHeaderValue(ContentType) { CharSet = CharSet };
        }

        IEnumerable<string> GetContentTypeOptions(string contentType)
        {
            // Each option is trimmed, so "a ; b" yields "a" and "b".
            foreach (var option in contentType.Split(ContentTypeOptionsDelimiter))
            {
                var value = option.Trim();
                yield return value;
            }
        }

        HttpContent ParseContent(object data)
        {
            if (_requestMethod == HttpMethod.Get)
                return null;
            // Data that is not a string becomes null through 'as', and StringContent throws on
            // null, which ends the send in Error.
            return new StringContent(data as string);
        }

        public void Cancel()
        {
            // The token source stays cancelled, so any later Send on this instance also ends in
            // Error.
            _cancellationTokenSource.Cancel();
        }
    }
    
}
