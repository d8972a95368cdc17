// Stand-in for the app's packaged resources: the files under the app's Resources folder (as aapt
// packs them) and the ids of its Resource class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public static class AppResources
    {
        /// <summary>The app's Resources folder; the launcher sets it when it starts the app.</summary>
        public static string Directory { get; set; }

        /// <summary>The app's AndroidManifest.xml; the launcher sets it when it starts the app.</summary>
        public static string ManifestPath { get; set; }

        /// <summary>The permissions the manifest asks for (uses-permission).</summary>
        public static IReadOnlyCollection<string> RequestedPermissions =>
            ManifestPath == null ? Array.Empty<string>() :
            XDocument.Load(ManifestPath).Root.Elements("uses-permission")
                .Select(e => (string)e.Attribute(XName.Get("name", "http://schemas.android.com/apk/res/android"))).ToList();

        /// <summary>The resource's name from the app's generated Resource class, e.g. ("Color", id).</summary>
        public static string GetName(string type, int id) =>
            Ids(type).FirstOrDefault(f => (int)f.GetRawConstantValue() == id)?.Name ?? throw new NotFoundException(type + " 0x" + id.ToString("x"));

        /// <summary>The id of a resource of the app's generated Resource class, e.g. ("Id", "map").</summary>
        public static int GetId(string type, string name) =>
            (int)(Ids(type).FirstOrDefault(f => f.Name == name) ?? throw new NotFoundException(type + " " + name)).GetRawConstantValue();

        /// <summary>The id of that name, or 0 (no view has it) when the app has none.</summary>
        public static int GetIdOrZero(string type, string name) =>
            (int?)Ids(type).FirstOrDefault(f => f.Name == name)?.GetRawConstantValue() ?? 0;

        static IEnumerable<FieldInfo> Ids(string type) =>
            AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType(type) != null))
                .FirstOrDefault(t => t != null)?
                .GetNestedType(type)
                .GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral) ?? Enumerable.Empty<FieldInfo>();

        /// <summary>A colour of values/colors.xml as an ARGB int.</summary>
        public static int GetColor(int id)
        {
            var name = GetName("Color", id);
            var value = XDocument.Load(Path.Combine(Directory, "values", "colors.xml")).Root
                .Elements("color").FirstOrDefault(e => (string)e.Attribute("name") == name)?.Value.Trim().TrimStart('#')
                ?? throw new NotFoundException("color " + name);
            var argb = uint.Parse(value.Length == 6 ? "FF" + value : value, NumberStyles.HexNumber);
            return unchecked((int)argb);
        }
    }

    public class NotFoundException : Exception
    {
        public NotFoundException(string message) : base(message)
        {
        }
    }
}
