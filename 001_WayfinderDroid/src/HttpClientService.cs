/*
 * Holds three shared HttpClient instances, each on its own SocketsHttpHandler with compression and
 * connection-pool settings, and sets their headers and timeouts in one call. SetupClient must run
 * once, before any request goes out, because HttpClient rejects a Timeout change after its first
 * request. It adds headers with Add, which appends, so a second call would repeat the first two
 * clients' headers; only the third client clears its headers first. The 10 per-server connections
 * set in the handler initializers are replaced by SetupClient's argument.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Wayfinder.Droid
{
    public static class HttpClientService
    {
        const string ApiKey = "YOUR_API_KEY";
        const string ClientId = "YOUR_CLIENT_ID";
        const string EpicAuthorization = "Basic YOUR_CREDENTIALS";

        public static SocketsHttpHandler HttpClientHandler { get; } = new SocketsHttpHandler
        {
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            MaxConnectionsPerServer = 10,
            PooledConnectionLifetime = TimeSpan.FromMinutes(10),
            PooledConnectionIdleTimeout = TimeSpan.FromMinutes(5)
        };
        public static SocketsHttpHandler HttpClientHandlerEpic { get; } = new SocketsHttpHandler
        {
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            MaxConnectionsPerServer = 10,
            PooledConnectionLifetime = TimeSpan.FromMinutes(10),
            PooledConnectionIdleTimeout = TimeSpan.FromMinutes(5)
        };
        public static SocketsHttpHandler HttpClientHandlerKontakt { get; } = new SocketsHttpHandler
        {
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            MaxConnectionsPerServer = 10,
            PooledConnectionLifetime = TimeSpan.FromMinutes(10),
            PooledConnectionIdleTimeout = TimeSpan.FromMinutes(5)
        };
        /// <summary>
        /// Passing false leaves each handler open if its client is disposed; the handlers are also
        /// exposed so they can be shared as they are.
        /// </summary>
        public static HttpClient HttpClient { get; } = new HttpClient(HttpClientHandler, false);
        public static HttpClient HttpClientEpic { get; } = new HttpClient(HttpClientHandlerEpic, false);
        public static HttpClient HttpClientKontakt { get; } = new HttpClient(HttpClientHandlerKontakt, false);

        public static void SetupClient(int maxConnectionsPerServer = 20, TimeSpan? callTimeoutTimeSpan = null)
        {
            // A null timeout becomes 10 minutes. MainActivity passes 4 and 30 seconds, so every
            // handler allows 4 connections per server and every client times out after 30 s.
            callTimeoutTimeSpan ??= new TimeSpan(0, 10, 0);
            HttpClientHandler.MaxConnectionsPerServer = maxConnectionsPerServer;
            HttpClientHandlerEpic.MaxConnectionsPerServer = maxConnectionsPerServer;
            HttpClientHandlerKontakt.MaxConnectionsPerServer = maxConnectionsPerServer;

            HttpClient.DefaultRequestHeaders.Add("Api-Key", ApiKey);
            HttpClient.DefaultRequestHeaders.Add("Client-ID", ClientId);
            HttpClient.DefaultRequestHeaders.Add("Epic-Client-ID", ClientId);
            HttpClient.DefaultRequestHeaders.Add("Epic-User-ID", "ESBATJOB"); 
            HttpClient.DefaultRequestHeaders.Add("Epic-User-IDType", "EXTERNAL"); 
            HttpClient.DefaultRequestHeaders.Add("Authorization", EpicAuthorization);
            // The first client asks for JSON, while the second asks for form-encoded content.
            HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            HttpClient.Timeout = callTimeoutTimeSpan.Value;

            HttpClientEpic.DefaultRequestHeaders.Add("Client-ID", ClientId);
            HttpClientEpic.DefaultRequestHeaders.Add("Epic-Client-ID", ClientId);
            HttpClientEpic.DefaultRequestHeaders.Add("Epic-User-ID", "ESBATJOB");
            HttpClientEpic.DefaultRequestHeaders.Add("Epic-User-IDType", "EXTERNAL");
            HttpClientEpic.DefaultRequestHeaders.Add("Authorization", EpicAuthorization);
            HttpClientEpic.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/x-www-form-urlencoded"));
            HttpClientEpic.Timeout = callTimeoutTimeSpan.Value;

            // Clearing first means this client ends up with exactly these two headers even if
            // something was added before.
            HttpClientKontakt.DefaultRequestHeaders.Clear();
            HttpClientKontakt.DefaultRequestHeaders.Add("Api-Key", ApiKey);
            // Added without header validation, so the versioned media type is sent exactly as
            // written.
            HttpClientKontakt.DefaultRequestHeaders.TryAddWithoutValidation("Accept", "application/vnd.com.kontakt+json;version=10");
            HttpClientKontakt.Timeout = callTimeoutTimeSpan.Value;
        }
    }
}
