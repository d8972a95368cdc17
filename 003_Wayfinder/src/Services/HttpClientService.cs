/*
 * Static HTTP helpers built on three settable HttpClient instances and RestSharp. Callers must
 * assign HttpClient, HttpClientEpic and HttpClientKontakt before use, because the methods pick one
 * by content type and call it directly; the handler properties are stored but not used by these
 * methods. Response bodies are read as text, and the generic methods deserialize them with
 * Json.NET into the requested type. The two RestSharp calls pass their address through ApiUrl and
 * send a Client-ID header.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;
using Wayfinder.MobileAppService.Models;

// ReSharper disable PossibleNullReferenceException

namespace Wayfinder.Services
{
    public static class HttpClientService
    {
        #region MembershipStuff

        public static HttpMessageHandler HttpClientHandler { get; set; }
        public static HttpMessageHandler HttpClientHandlerEpic { get; set; }
        public static HttpMessageHandler HttpClientHandlerKontakt { get; set; }

        public static HttpClient HttpClient { get; set; }
        public static HttpClient HttpClientEpic { get; set; }
        public static HttpClient HttpClientKontakt { get; set; }

        #endregion

        /// <summary>
        /// The backend address setting: WAYFINDER_API_URL (e.g. http://127.0.0.1:5080), when set,
        /// replaces the scheme and host of a /Wayfinder/ address; unset, the address stands.
        /// </summary>
        public static string ApiUrl(string url)
        {
            // A trailing slash on the setting is trimmed, then everything from the first
            // case-sensitive /Wayfinder/ onward is appended to it. The path and query are kept and
            // only the scheme and host are swapped.
            var apiUrl = Environment.GetEnvironmentVariable("WAYFINDER_API_URL");
            var path = url.IndexOf("/Wayfinder/", StringComparison.Ordinal);
            return string.IsNullOrEmpty(apiUrl) || path < 0 ? url : apiUrl.TrimEnd('/') + url.Substring(path);
        }

        public static async Task<string> Get(string url)
        {

            // The status code is not checked, so an error response's body is returned like any
            // other.
            var result = await HttpClient.GetAsync(url);
            var responseAsString = await result.Content.ReadAsStringAsync();
            return responseAsString;
        }

        public static async Task<T> Get<T>(string url, string contentType = "application/json") where T : new()
        {
            HttpResponseMessage result;
            // Content types are matched by exact string. JSON uses HttpClient, the Kontakt vendor
            // type uses HttpClientKontakt, and any other value throws before a request is sent.
            if (contentType == "application/json")
            {
                result = await HttpClient.GetAsync(url);
            }
            else if (contentType == "application/vnd.com.kontakt+json;version=10")
            {
                result = await HttpClientKontakt.GetAsync(url);
            }
            else
            {
                throw new NotImplementedException("Content Type Not Implemented!");
            }
            var responseAsString = await result.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(responseAsString);
        }

        /// <typeparam name="T1"> Data type you are Posting</typeparam>
        /// <typeparam name="T2"> Data type you are expecting in return</typeparam>
        /// <param name="url"> Http?://Uri</param>
        /// <param name="postData"> Data Model to be parsed to JSON</param>
        /// <param name="contentType">application/json</param>
        /// <returns> Model of type T2</returns>
        public static async Task<T2> PostAsync<T1, T2>(string url, T1 postData, string contentType = "application/json") where T2 : new()
        {
            // JSON is sent as it is, and as its top-level key/value pairs for a form-encoded post.
            var json = JsonConvert.SerializeObject(postData);

            HttpResponseMessage result = null;
            switch (contentType)
            {
                case "application/json":
                    result = await HttpClient.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
                    break;
                case "application/x-www-form-urlencoded":
                    // For form posts, postData goes through JSON into a string dictionary. It must
                    // therefore serialize to a flat object; nested objects or arrays cannot be
                    // read as string values.
                    result = await HttpClientEpic.PostAsync(url,
                        new FormUrlEncodedContent(JsonConvert.DeserializeObject<Dictionary<string, string>>(json)));
                    break;
                default:
                    // Throws before any request is sent, which is why result is always assigned
                    // when it is read below.
                    throw new NotImplementedException("Content Type Not Implemented!");
            }

            var responseAsString = await result.Content.ReadAsStringAsync();

            // The status code is not checked, so the body of an error response is deserialized
            // just the same.
            return JsonConvert.DeserializeObject<T2>(responseAsString);
        }

        public static async Task<string> GetFacilitiesAsync()
        {
            // The whole address, including the /Wayfinder/ path, goes through ApiUrl, so the
            // environment setting can redirect this call.
            var client = new RestClient(ApiUrl("https://mobile.healthcare.example/Wayfinder/GetFacilities"))
            {
                Timeout = -1
            };

            var request = new RestRequest(Method.GET);
            // The Client-ID header value is sent exactly as written here.
            request.AddHeader("Client-ID", "YOUR_CLIENT_ID");

            IRestResponse response = await client.ExecuteAsync(request);

            // The body is also written to the console before it is returned unchanged, whatever
            // the response status.
            Console.WriteLine(response.Content);
            return response.Content;
        }

        /// <summary>
        /// Same request shape as GetFacilitiesAsync; it differs only in the path and in not logging
        /// the body.
        /// </summary>
        public static async Task<string> GetMobileNewsAsync()
        {
            var client = new RestClient(ApiUrl("https://mobile.healthcare.example/Wayfinder/GetMobileNews"))
            {
                Timeout = -1
            };

            var request = new RestRequest(Method.GET);
            request.AddHeader("Client-ID", "YOUR_CLIENT_ID");

            IRestResponse response = await client.ExecuteAsync(request);

            return response.Content;
        }
    }
}
