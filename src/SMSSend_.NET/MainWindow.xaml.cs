/*
 * Main window that takes a destination number and a message and sends them through
 * OtnMobileClient. The settings object is created as a field initializer, edited in place by
 * SettingsWindow, and written to disk once in the Closing handler together with the number history
 * and window position. Numbers typed before a send are inserted at the front of the combo box
 * list, which the Closing handler copies back into the fixed-size history. Starting with exactly
 * two arguments sends the given message as soon as the window has loaded and then closes it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ixsavik.Shared;

namespace SMSSend;

/// <summary>The SMS Send window — destination number, message and Send.</summary>
public partial class MainWindow : Window
{
    /// <summary>The release date shown in the About dialog.</summary>
    public const string CurrentVersion = "2026-10-15";

    /// <summary>Maximum SMS length.</summary>
    private const int MaxSmsChars = 160;

    // The OTN accounts the application uses when no custom account is configured.
    private static readonly (string User, string Pass)[] OtnAccounts =
    [
        ("otn.user1@mail.example", "<password-1>"),
        ("otn.user2@mail.example", "<password-2>"),
        ("otnuser3", "<password-3>"),
        ("otnuser4", "<password-4>"),
        ("otn.user5@mail.example", "<password-5>"),
        ("otn.user6@mail.example", "<password-6>"),
    ];

    /// <summary>
    /// One shared generator picks a built-in account for each send that does not use the custom
    /// account.
    /// </summary>
    private static readonly Random Random = new();

    /// <summary>
    /// Field initializers run before the constructor body, so settings are ready for the
    /// constructor to fill the controls.
    /// </summary>
    private readonly AppSettings _settings = AppSettings.Load();
    /// <summary>
    /// Set by the Closing handler; stops a second save and stops CloseOnce from closing a window
    /// that is already closing.
    /// </summary>
    private bool _isClosing;

    public MainWindow(string[] commandLineArgs)
    {
        InitializeComponent();

        _settings.MainWindow?.ApplyTo(this);
        Closing += MainWindow_Closing;
        // Remaining-character count for an empty message; MessageTextBox_TextChanged keeps it
        // current afterwards.
        CharCountText.Text = MaxSmsChars.ToString();

        DestinationComboBox.Text = _settings.DefaultNumber;
        MessageTextBox.Text = _settings.DefaultMessage;
        // History is padded with empty strings, so empty slots are skipped to keep blank rows out
        // of the drop-down.
        foreach (string item in _settings.HistoryList)
        {
            if (!string.IsNullOrEmpty(item))
                DestinationComboBox.Items.Add(item);
        }

        // The send is deferred to Loaded so it runs with the window shown and its controls set
        // from the arguments.
        if (commandLineArgs.Length == 2)
        {
            // e.g. SMSSend.exe <number> "<message>"
            DestinationComboBox.Text = commandLineArgs[0];
            MessageTextBox.Text = commandLineArgs[1];
            Loaded += async (_, _) =>
            {
                await HandleSendAsync();
                // HandleSendAsync reports its own errors and returns, so the window closes after
                // the attempt whether or not the send worked.
                CloseOnce();
            };
        }
        else if (commandLineArgs.Length != 0)
        {
            System.Windows.MessageBox.Show(
                "Use SMSSend <number> <\"A text to send\">\n\ne.g. SMSSend 31-6-12345678 \"This is a test message\"",
                App.Title);
            // Any argument count other than zero or two shows usage and then closes the window
            // once it has loaded.
            Loaded += (_, _) => CloseOnce();
        }
    }

    private void CloseOnce()
    {
        // The AfterSendExit option may already have closed the window before a command-line send
        // calls this.
        if (!_isClosing) Close();
    }

    // ---------------------------------------------------------------
    // Phone-number entry & history
    // ---------------------------------------------------------------

    private void DestinationComboBox_Loaded(object sender, RoutedEventArgs e)
    {
        // Cap the typed number at 20 characters (the editable template has an inner edit box).
        if (DestinationComboBox.Template.FindName("PART_EditableTextBox", DestinationComboBox) is TextBox editBox)
            editBox.MaxLength = 20;
    }

    /// <summary>
    /// The number box accepts only digits and "-" as they are typed.
    /// </summary>
    private void DestinationComboBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Digits and "-" only.
        e.Handled = !IsAllowedPhoneChar(e.Text);
    }

    /// <summary>
    /// Every character of the input must be a digit or "-"; an empty string passes because All is
    /// true for no characters.
    /// </summary>
    private static bool IsAllowedPhoneChar(string text) =>
        text.All(c => "-0123456789".Contains(c));

    /// <summary>
    /// Shows how many characters are left, e.g. a 40-character message shows 120.
    /// </summary>
    private void MessageTextBox_TextChanged(object sender, TextChangedEventArgs e) =>
        CharCountText.Text = (MaxSmsChars - MessageTextBox.Text.Length).ToString();

    /// <summary>
    /// Clears only the list on screen; the Closing handler then writes empty strings into every
    /// saved history slot.
    /// </summary>
    private void ClearListMenuItem_Click(object sender, RoutedEventArgs e)
    {
        DestinationComboBox.Items.Clear();
        DestinationComboBox.Text = string.Empty;
    }

    // ---------------------------------------------------------------
    // Buttons
    // ---------------------------------------------------------------

    private async void SendButton_Click(object sender, RoutedEventArgs e) => await HandleSendAsync();

    private void AboutButton_Click(object sender, RoutedEventArgs e)
    {
        var about = new AboutWindow(App.Title, CurrentVersion, copyrightStartYear: 2002)
        {
            Owner = this
        };
        about.ShowDialog();
    }

    private void SettingsButton_Click(object sender, RoutedEventArgs e)
    {
        // The dialog works on the shared settings object, and its changes are copied in only when
        // it returns true; they reach disk when the window closes.
        var settingsWindow = new SettingsWindow { Owner = this };
        settingsWindow.LoadFrom(_settings);
        if (settingsWindow.ShowDialog() == true)
            settingsWindow.SaveTo(_settings);
    }

    private void ExitButton_Click(object sender, RoutedEventArgs e) => Close();

    // ---------------------------------------------------------------
    // Send
    // ---------------------------------------------------------------

    private async Task HandleSendAsync()
    {
        // Pick the account to use for this message.
        string otnUser;
        string otnPass;
        // A custom account sends with the stored username and password; otherwise one of the
        // built-in pairs is chosen at random.
        if (_settings.CustomAccount)
        {
            otnUser = _settings.CustomUsername;
            otnPass = _settings.CustomPassword;
        }
        else
        {
            (otnUser, otnPass) = OtnAccounts[Random.Next(OtnAccounts.Length)];
        }

        // Remember the number the user typed for next time.
        if (DestinationComboBox.Text.Length != 0 &&
            !DestinationComboBox.Items.Contains(DestinationComboBox.Text))
        {
            // New numbers go first, so the newest number is kept when the Closing handler saves
            // only the first HistorySize items; this runs before the checks below, so a number is
            // remembered even if no send follows.
            DestinationComboBox.Items.Insert(0, DestinationComboBox.Text);
        }

        if (!NetworkUtilities.IsConnectedToInternet())
        {
            System.Windows.MessageBox.Show(
                "You need an Internet connection to use SMS Send.",
                App.Title,
                MessageBoxButton.OK,
                MessageBoxImage.Information);
            return;
        }

        // Both a number and a message are required; nothing is sent with either one empty.
        if (DestinationComboBox.Text.Length == 0 || MessageTextBox.Text.Length == 0)
        {
            System.Windows.MessageBox.Show(
                "You must enter a SMS telephone number\nand you must enter a message.",
                App.Title,
                MessageBoxButton.OK,
                MessageBoxImage.Information);
            return;
        }

        // The gateway gets the number with an "SMS:" prefix, e.g. "0612" is sent as "SMS:0612".
        string recipient = "SMS:" + DestinationComboBox.Text;
        string messageBody = MessageTextBox.Text;

        Title = App.Title + " - Sending message...";
        // Disabling the whole window blocks a second click on Send while the request is awaited.
        IsEnabled = false;   // The window is disabled while sending.
        try
        {
            string[] messageIds = await OtnMobileClient.SendTextMsgAsync(
                otnUser, otnPass, [App.Title], [recipient], messageBody);

            if (_settings.AfterSendConfirmation)
            {
                System.Windows.MessageBox.Show(
                    "Message send to server.",
                    App.Title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }

            // Only the first returned id is looked up, and the lookup is skipped when the gateway
            // returned no ids.
            if (_settings.AfterSendGetStatus && messageIds.Length != 0)
            {
                Title = App.Title + " - Receiving status...";
                string status = await OtnMobileClient.GetStatusByMsgIdAsync(otnUser, otnPass, messageIds[0]);
                System.Windows.MessageBox.Show(status, App.Title, MessageBoxButton.OK, MessageBoxImage.Information);
            }

            // The number and message are reset to the configured defaults, not emptied.
            if (_settings.AfterSendClearNumber)
                DestinationComboBox.Text = _settings.DefaultNumber;
            if (_settings.AfterSendClearMessage)
                MessageTextBox.Text = _settings.DefaultMessage;
            if (_settings.AfterSendExit)
                CloseOnce();
        }
        catch (Exception ex)
        {
            // Any failure from either gateway call, such as an HTTP error status or unparsable
            // XML, ends up here, and the remaining after-send steps are skipped.
            System.Windows.MessageBox.Show(
                "Error sending SMS message." +
                "\nBe sure you use the latest version of SMS Send and use a custom OTN account." +
                "\n\nMessage from server: \n" + ex.Message,
                App.Title,
                MessageBoxButton.OK,
                MessageBoxImage.Error);
        }
        finally
        {
            // Runs on success and on failure, so the title and input are always restored.
            Title = App.Title;
            IsEnabled = true;
        }
    }

    /// <summary>Saves the remembered phone numbers and the window position when closing.</summary>
    private void MainWindow_Closing(object? sender, CancelEventArgs e)
    {
        // Ensures the settings are saved only once even if Closing is raised again.
        if (_isClosing) return;
        _isClosing = true;
        // Keeps the previously saved position when WindowPosition.Of returns null.
        _settings.MainWindow = WindowPosition.Of(this) ?? _settings.MainWindow;
        // Copies combo box items into the fixed slots; e.g. 3 items fill slots 0 to 2 and the
        // other 7 become empty, while a 12th item is dropped.
        for (int index = 0; index < _settings.HistoryList.Length; index++)
            _settings.HistoryList[index] = index < DestinationComboBox.Items.Count
                ? DestinationComboBox.Items[index]?.ToString() ?? string.Empty
                : string.Empty;
        _settings.Save();
    }
}
