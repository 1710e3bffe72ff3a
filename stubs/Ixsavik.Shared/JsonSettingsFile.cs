// Stand-in for JsonSettingsFile of Ixsavik.Shared, the maker's shared library, which can't be had here:
// where an application's settings.json lives, and saving settings to it with System.Text.Json.
using System.IO;
using System.Text.Json;

namespace Ixsavik.Shared;

public static class JsonSettingsFile
{
    internal static readonly JsonSerializerOptions Options = new() { WriteIndented = true };

    /// <summary>settings.json in a folder named <paramref name="appName"/> under the user's application-data folder.</summary>
    public static string DefaultPath(string appName) =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appName, "settings.json");

    /// <summary>Writes <paramref name="settings"/> as JSON to <paramref name="path"/>, creating its folder.</summary>
    public static void Save<T>(string path, T settings)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, JsonSerializer.Serialize(settings, Options));
    }
}
