using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading;
using AndroidHost;
using Microsoft.AspNetCore.Builder;
using Rg.Plugins.Popup.Services;
using Xunit;

namespace Wayfinder.Tests
{
    /// <summary>
    /// The hospital server on a free loopback port and the app launched once on the phone, as
    /// README's start commands do. Tests that use them run one after another.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        readonly WebApplication server;

        public AppFixture()
        {
            DataPath = Path.Combine(Path.GetTempPath(), "wayfinder-data-" + Guid.NewGuid() + ".json");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data.json"), DataPath);
            var url = "http://127.0.0.1:" + FreePort();
            server = WayfinderServer.Program.Build(new[] { "--urls", url, "--data", DataPath });
            server.StartAsync().Wait();
            Environment.SetEnvironmentVariable("WAYFINDER_API_URL", url);
            Phone = Phone.Launch();
            // The rating prompt opens 6 s after start: the user puts it off, and the tests begin.
            StartScreen = WaitForScreen("popup: RatingPopUpPage", 20);
            Do("tap Remind Me Later");
        }

        /// <summary>The screen at start, when the rating prompt opened over it.</summary>
        public string StartScreen { get; }

        public Phone Phone { get; }

        public string DataPath { get; }

        /// <summary>Changes the server's data file, which it reads on every request.</summary>
        public void EditData(Action<JsonNode> edit)
        {
            var data = JsonNode.Parse(File.ReadAllText(DataPath));
            edit(data);
            File.WriteAllText(DataPath, data.ToJsonString());
        }

        /// <summary>A command that must be carried out: tap and type say when there was nothing to act on.</summary>
        public void Do(string command) => Assert.Equal("", Phone.Run(command));

        /// <summary>Waits until the phone's screen shows the text.</summary>
        public string WaitForScreen(string text, int seconds = 10) =>
            WaitFor(() => Phone.Run("screen"), screen => screen.Contains(text), seconds, "screen to show " + text);

        /// <summary>Waits until the device log, from the given position on, holds the text.</summary>
        public string WaitForLog(int position, string text, int seconds = 10) =>
            WaitFor(() => AndroidHost.Phone.Log.Since(position), log => log.Contains(text), seconds, "log to show " + text);

        public static T WaitFor<T>(Func<T> read, Func<T, bool> done, int seconds, string what)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            var value = read();
            while (!done(value))
            {
                if (DateTime.UtcNow > deadline)
                    throw new TimeoutException("Waited for " + what + "; last seen:\n" + value);
                Thread.Sleep(100);
                value = read();
            }
            return value;
        }

        /// <summary>Back to the home page with no popup open, as a user would get there.</summary>
        public void GoHome()
        {
            AndroidHost.Phone.OnMain(() => PopupNavigation.Instance.PopAllAsync());
            Do("tap Home");
            WaitForScreen("page: HomePage");
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            server.StopAsync().Wait();
            File.Delete(DataPath);
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
