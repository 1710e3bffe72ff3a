/*
 * Holds the user's saved options and the fixed-size history of destination numbers. Load hands
 * LegacySettingsMigration the JSON file path, a delegate that rebuilds the same settings from the
 * old registry key (Settings and History subkeys), and a delegate that deletes that key. Load then
 * forces the history to exactly HistorySize entries, whatever the stored list held. MainWindow
 * loads one instance, SettingsWindow edits it, and Save writes it back to the JSON file when the
 * main window closes.
 */
using Ixsavik.Shared;
using Microsoft.Win32;

namespace SMSSend;

/// <summary>
/// The application's persisted settings (JSON) plus a one-time migration from the
/// old registry store (the Settings and History subkeys).
/// </summary>
public sealed class AppSettings
{
    /// <summary>History list shows this many entries.</summary>
    public const int HistorySize = 10;
    /// <summary>
    /// Used both to build the JSON file path and to find the old registry key, so both stores share
    /// one name.
    /// </summary>
    private const string OldRegistryKeyName = "SMSSend";

    /// <summary>
    /// Used as the destination text at start and after a send when AfterSendClearNumber is set; the
    /// registry fallback below uses the same default.
    /// </summary>
    public string DefaultNumber { get; set; } = "31-6-";
    public string DefaultMessage { get; set; } = string.Empty;
    public bool AfterSendClearNumber { get; set; } = true;
    public bool AfterSendClearMessage { get; set; } = true;
    public bool AfterSendConfirmation { get; set; } = true;
    public bool AfterSendGetStatus { get; set; }
    public bool AfterSendExit { get; set; }
    public bool CustomAccount { get; set; }
    public string CustomUsername { get; set; } = string.Empty;
    /// <summary>
    /// Only used when CustomAccount is true, otherwise a built-in account is picked per send.
    /// </summary>
    public string CustomPassword { get; set; } = string.Empty;
    public WindowPosition? MainWindow { get; set; }
    /// <summary>
    /// Starts as HistorySize empty strings, so the registry loop can write slots 0 to HistorySize-1
    /// without growing the array.
    /// </summary>
    public string[] HistoryList { get; set; } = Enumerable.Repeat(string.Empty, HistorySize).ToArray();

    /// <summary>Where settings are saved on the current user's computer.</summary>
    public static string SettingsFile => JsonSettingsFile.DefaultPath(OldRegistryKeyName);

    public static AppSettings Load()
    {
        var settings = LegacySettingsMigration.Load(
            SettingsFile,
            () =>
            {
                using RegistryKey? root = LegacySettingsMigration.OpenOldRegistryKey(OldRegistryKeyName);
                // No old registry key means there is nothing to migrate, so the delegate returns
                // null instead of a settings object.
                if (root == null) return null;
                using RegistryKey? main = root.OpenSubKey("Settings");
                var loaded = new AppSettings
                {
                    DefaultNumber = LegacySettingsMigration.ReadString(main, "DefaultNumber", "31-6-"),
                    DefaultMessage = LegacySettingsMigration.ReadString(main, "DefaultMessage", string.Empty),
                    AfterSendClearNumber = LegacySettingsMigration.ReadBool(main, "AfterSendClearNumber", true),
                    AfterSendClearMessage = LegacySettingsMigration.ReadBool(main, "AfterSendClearMessage", true),
                    AfterSendConfirmation = LegacySettingsMigration.ReadBool(main, "AfterSendConfirmation", true),
                    AfterSendGetStatus = LegacySettingsMigration.ReadBool(main, "AfterSendGetStatus", false),
                    AfterSendExit = LegacySettingsMigration.ReadBool(main, "AfterSendExit", false),
                    CustomAccount = LegacySettingsMigration.ReadBool(main, "CustomAccount", false),
                    CustomUsername = LegacySettingsMigration.ReadString(main, "CustomUsername", string.Empty),
                    CustomPassword = LegacySettingsMigration.ReadString(main, "CustomPassword", string.Empty),
                    MainWindow = LegacySettingsMigration.ReadWindowPosition(root, "MainWindow"),
                };
                using RegistryKey? hist = root.OpenSubKey("History");
                // Registry values Item0 through Item9 fill the history slots in order, with a
                // missing value read as an empty string.
                for (int i = 0; i < HistorySize; i++)
                    loaded.HistoryList[i] = LegacySettingsMigration.ReadString(hist, "Item" + i, string.Empty);
                return loaded;
            },
            () => LegacySettingsMigration.DeleteOldRegistryKey(OldRegistryKeyName));

        // Keep a fixed-size history list (HistorySize entries) for the GUI.
        string[] history = settings.HistoryList ?? [];
        // A stored list may be null, short, long or contain nulls; e.g. 3 entries give those 3
        // plus 7 empty strings, 12 entries keep the first 10, and a null entry becomes empty.
        settings.HistoryList = Enumerable.Range(0, HistorySize)
            .Select(index => index < history.Length ? (history[index] ?? string.Empty) : string.Empty)
            .ToArray();
        return settings;
    }

    /// <summary>
    /// Writes every public property, including the history and the window position, to the settings
    /// file.
    /// </summary>
    public void Save() => JsonSettingsFile.Save(SettingsFile, this);
}
