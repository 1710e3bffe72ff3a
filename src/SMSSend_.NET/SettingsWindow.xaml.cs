/*
 * Modal dialog that edits an AppSettings instance through its form controls. The caller fills the
 * form with LoadFrom, shows the dialog, and calls SaveTo only when ShowDialog returns true, which
 * happens only through the OK button. The dialog never saves to disk itself. The enabled state of
 * the username and password boxes follows whichever account radio button is checked.
 */
using System.Windows;
using Ixsavik.Shared;

namespace SMSSend;

/// <summary>The settings window — default number/message, after-send behaviour, account.</summary>
public partial class SettingsWindow : Window
{
    public SettingsWindow() => InitializeComponent();

    /// <summary>Loads the form from <paramref name="settings"/>.</summary>
    public void LoadFrom(AppSettings settings)
    {
        NumberTextBox.Text = settings.DefaultNumber;
        MessageTextBox.Text = settings.DefaultMessage;

        ClearNumberCheckBox.IsChecked = settings.AfterSendClearNumber;
        ClearMessageCheckBox.IsChecked = settings.AfterSendClearMessage;
        ConfirmationCheckBox.IsChecked = settings.AfterSendConfirmation;
        GetStatusCheckBox.IsChecked = settings.AfterSendGetStatus;
        ExitCheckBox.IsChecked = settings.AfterSendExit;

        // One boolean drives both radio buttons, so exactly one of the pair starts checked.
        BuildInAccountRadio.IsChecked = !settings.CustomAccount;
        CustomAccountRadio.IsChecked = settings.CustomAccount;
        UsernameTextBox.Text = settings.CustomUsername;
        PasswordBox.Password = settings.CustomPassword;

        // Called directly so the credential boxes' enabled state matches the loaded account
        // choice.
        UpdateGui();
    }

    /// <summary>Writes the form back into <paramref name="settings"/>.</summary>
    public void SaveTo(AppSettings settings)
    {
        settings.DefaultNumber = NumberTextBox.Text;
        settings.DefaultMessage = MessageTextBox.Text;
        // A null IsChecked is stored as false.
        settings.AfterSendClearNumber = ClearNumberCheckBox.IsChecked ?? false;
        settings.AfterSendClearMessage = ClearMessageCheckBox.IsChecked ?? false;
        settings.AfterSendConfirmation = ConfirmationCheckBox.IsChecked ?? false;
        settings.AfterSendGetStatus = GetStatusCheckBox.IsChecked ?? false;
        settings.AfterSendExit = ExitCheckBox.IsChecked ?? false;
        // Only the custom radio button decides this, since the built-in choice is just its
        // opposite.
        settings.CustomAccount = CustomAccountRadio.IsChecked ?? false;
        // The credentials are stored even when the built-in account is selected, so switching back
        // later restores them.
        settings.CustomUsername = UsernameTextBox.Text;
        settings.CustomPassword = PasswordBox.Password;
    }

    /// <summary>Only allows the digits and "-" used in phone numbers.</summary>
    private void NumberTextBox_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e) =>
        e.Handled = !e.Text.All(c => "-0123456789".Contains(c));

    /// <summary>Either account radio button toggles the username/password boxes.</summary>
    private void AccountRadio_Checked(object sender, RoutedEventArgs e) => UpdateGui();

    private void UpdateGui()
    {
        // A null IsChecked counts as not custom, which disables both credential boxes.
        bool isCustomAccount = CustomAccountRadio.IsChecked ?? false;
        UsernameTextBox.IsEnabled = isCustomAccount;
        PasswordBox.IsEnabled = isCustomAccount;
    }

    /// <summary>
    /// Opens the account sign-up page through HyperlinkUtilities.
    /// </summary>
    private void GetAccountButton_Click(object sender, RoutedEventArgs e) =>
        HyperlinkUtilities.OpenLink("http://otn.oracle.com/membership/");

    private void OkButton_Click(object sender, RoutedEventArgs e)
    {
        // This is the only place that sets DialogResult to true, so it is the only way the caller
        // applies the form with SaveTo.
        DialogResult = true;
        Close();
    }
}
