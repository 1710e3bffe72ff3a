// Stand-in for LegacySettingsMigration of Ixsavik.Shared, the maker's shared library, which can't be had here:
// settings come from the JSON file, or once from the old registry store (where the old VB program kept
// them with SaveSetting), which is then moved to JSON and deleted.
using System.IO;
using System.Text.Json;
using Microsoft.Win32;

namespace Ixsavik.Shared;

public static class LegacySettingsMigration
{
    private const string OldRegistryRoot = @"Software\VB and VBA Program Settings\";

    /// <summary>
    /// The settings in the JSON file when it exists; else the old store's settings, saved to the JSON file
    /// and the old store then deleted; else new settings.
    /// </summary>
    public static T Load<T>(string path, Func<T?> readOldStore, Action deleteOldStore) where T : class, new()
    {
        if (File.Exists(path))
            return JsonSerializer.Deserialize<T>(File.ReadAllText(path), JsonSettingsFile.Options) ?? new T();

        T? old = readOldStore();
        if (old == null)
            return new T();
        JsonSettingsFile.Save(path, old);
        deleteOldStore();
        return old;
    }

    /// <summary>The current user's key of the old store for <paramref name="name"/>, or null.</summary>
    public static RegistryKey? OpenOldRegistryKey(string name) =>
        Registry.CurrentUser.OpenSubKey(OldRegistryRoot + name);

    public static void DeleteOldRegistryKey(string name) =>
        Registry.CurrentUser.DeleteSubKeyTree(OldRegistryRoot + name, throwOnMissingSubKey: false);

    public static string ReadString(RegistryKey? key, string valueName, string defaultValue) =>
        key?.GetValue(valueName)?.ToString() ?? defaultValue;

    /// <summary>The stored value ("True"/"False", or a number where 0 is false), else the default.</summary>
    public static bool ReadBool(RegistryKey? key, string valueName, bool defaultValue)
    {
        string value = ReadString(key, valueName, string.Empty);
        if (bool.TryParse(value, out bool flag))
            return flag;
        return int.TryParse(value, out int number) ? number != 0 : defaultValue;
    }

    /// <summary>
    /// The position kept under <paramref name="subKeyName"/> (Left, Top, Width, Height in VB's twips,
    /// WindowState 2 for maximised), or null when absent.
    /// </summary>
    public static WindowPosition? ReadWindowPosition(RegistryKey root, string subKeyName)
    {
        using RegistryKey? key = root.OpenSubKey(subKeyName);
        string[] values = ["Left", "Top", "Width", "Height"];
        double[] twips = new double[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            if (!double.TryParse(ReadString(key, values[i], string.Empty), out twips[i]))
                return null;
        }
        const double TwipsPerPixel = 15;
        return new WindowPosition
        {
            Left = twips[0] / TwipsPerPixel,
            Top = twips[1] / TwipsPerPixel,
            Width = twips[2] / TwipsPerPixel,
            Height = twips[3] / TwipsPerPixel,
            Maximized = ReadString(key, "WindowState", "0") == "2",
        };
    }
}
