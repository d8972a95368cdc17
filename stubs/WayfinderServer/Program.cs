// Stand-in for the hospital's Wayfinder server: the /Wayfinder/ paths the app calls, answered by
// lookups over data.json in its content root (the project folder under dotnet run), read on every
// request so that editing it changes what the app sees next.
// Run: dotnet run --project stubs/WayfinderServer -- --urls http://127.0.0.1:5080
// (--data PATH names another data file).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace WayfinderServer
{
    public static class Program
    {
        public static Task Main(string[] args) => Build(args).RunAsync();

        /// <summary>The prefetch failures the app reported, oldest first.</summary>
        public static ConcurrentQueue<JsonNode> PrefetchFailures { get; } = new ConcurrentQueue<JsonNode>();

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var dataPath = builder.Configuration["data"] ?? Path.Combine(builder.Environment.ContentRootPath, "data.json");
            var app = builder.Build();

            JsonNode Data() => JsonNode.Parse(File.ReadAllText(dataPath));
            JsonArray List(string name) => Data()[name].AsArray();
            static IResult Json(JsonNode node) => Results.Text(node?.ToJsonString() ?? "null", "application/json");
            static bool Is(JsonNode node, string property, string value) =>
                string.Equals((string)node[property], value?.Trim(), StringComparison.OrdinalIgnoreCase);
            static async Task<int> FacilityId(HttpRequest request) => (int)JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync())["FacilityId"];

            app.MapGet("/Wayfinder/GetFacilities", () => Json(List("Facilities").DeepClone()));

            app.MapGet("/Wayfinder/GetMobileNews", () => Json(new JsonObject { ["Stories"] = List("Stories").DeepClone() }));

            app.MapPost("/Wayfinder/GetBeacons/ByFacility", async (HttpRequest request) =>
            {
                var facilityId = await FacilityId(request);
                var beacons = List("Beacons").Where(b => (int)b["FacilityId"] == facilityId).Select(b => b.DeepClone());
                return Json(new JsonObject { ["BeaconWatchers"] = new JsonArray(beacons.ToArray()) });
            });

            app.MapPost("/Wayfinder/GetBeaconPrefetches/ByFacility", async (HttpRequest request) =>
            {
                var facilityId = await FacilityId(request);
                var beaconIds = List("Beacons").Where(b => (int)b["FacilityId"] == facilityId).Select(b => (int)b["BeaconWatcherId"]).ToList();
                var prefetches = List("Prefetches").Where(p => beaconIds.Contains((int)p["ParentBeaconWatcher"]["BeaconWatcherId"])).Select(p => p.DeepClone());
                return Json(new JsonObject { ["Prefetches"] = new JsonArray(prefetches.ToArray()) });
            });

            app.MapPost("/Wayfinder/SavePrefetchFailure", async (HttpRequest request) =>
            {
                var failure = JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync());
                PrefetchFailures.Enqueue(failure);
                Console.WriteLine("PREFETCH FAILURE " + failure.ToJsonString());
                return Json(JsonValue.Create(true));
            });

            app.MapGet("/Wayfinder/edpatienttracking/{number}/{lastName}", (string number, string lastName) =>
                Json(List("ErPatients").FirstOrDefault(p => Is(p, "Number", number) && Is(p, "LastName", lastName))?["Status"]?.DeepClone()
                     ?? new JsonObject { ["Status"] = "unknown" }));

            app.MapGet("/Wayfinder/PatientWaitingTracking/{number}/{lastName}", (string number, string lastName) =>
                Json(List("WaitingPatients").FirstOrDefault(p => Is(p, "Number", number) && Is(p, "LastName", lastName))?["Status"]?.DeepClone()
                     ?? new JsonObject { ["Status"] = "unknown" }));

            app.MapGet("/Wayfinder/PatientTracking", (string patientTrackingId) =>
                Json(List("SurgeryPatients").FirstOrDefault(p => Is(p, "PatientTrackingId", patientTrackingId))?["Status"]?.DeepClone()
                     ?? new JsonObject { ["Location"] = "Invalid Patient ID" }));

            return app;
        }
    }
}
