// Stand-in for the maker's SMUtility library: WebUtility.Post, a plain HTTP POST that returns the answer's text.
using System;
using System.IO;
using System.Net.Http;
using System.Text;

namespace SMUtility
{
    public static class WebUtility
    {
        public class Result
        {
            public string Answer { get; set; }
            public Exception Exception { get; set; }
        }

        public static Result Post(string url, string body, string contentType) => Post(url, body, contentType, 100000);

        /// <summary>
        /// Never throws: a failure (no address, refused, timed out) comes back in Exception. When the
        /// environment variable UMKB_SERVER is set, it replaces the scheme and host of the address.
        /// </summary>
        internal static Result Post(string url, string body, string contentType, int timeoutMs)
        {
            try
            {
                string server = Environment.GetEnvironmentVariable("UMKB_SERVER");
                if (!string.IsNullOrEmpty(server))
                    url = server.TrimEnd('/') + new Uri(url).PathAndQuery;

                using (var client = new HttpClient { Timeout = TimeSpan.FromMilliseconds(timeoutMs) })
                using (var response = client.Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new StringContent(body, Encoding.UTF8, contentType) }))
                using (var reader = new StreamReader(response.Content.ReadAsStream()))
                    return new Result { Answer = reader.ReadToEnd() };
            }
            catch (Exception e)
            {
                return new Result { Exception = e };
            }
        }
    }
}
