// Stand-in for UnityEngine.Networking.UnityWebRequest: a real HTTP GET through HttpClient, done when the answer (or an error) arrives.
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public class UnityWebRequest : IDisposable
    {
        /// <summary>
        /// Fixed 5-second timeout; Unity's own timeout defaults to 0, which means none.
        /// </summary>
        static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        readonly string _url;

        UnityWebRequest(string url)
        {
            _url = url;
        }

        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri);
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var operation = new UnityWebRequestAsyncOperation();
            send(operation);
            return operation;
        }

        async void send(UnityWebRequestAsyncOperation operation)
        {
            try
            {
                // Only headers are awaited and the body is never read; Unity downloads it.
                using (var response = await _client.GetAsync(_url, HttpCompletionOption.ResponseHeadersRead))
                {
                    isHttpError = !response.IsSuccessStatusCode;
                }
            }
            catch (Exception)
            {
                isNetworkError = true;
            }
            operation.progress = 1;
            operation.isDone = true;
        }

        public void Dispose()
        {
        }
    }
}
