// Stand-in for AboutWindow of Ixsavik.Shared, the maker's shared library, which can't be had here:
// a small About dialog built in code with the title, the version, a copyright line and OK.
using System.Windows;
using System.Windows.Controls;

namespace Ixsavik.Shared;

public sealed class AboutWindow : Window
{
    public AboutWindow(string appTitle, string version, int copyrightStartYear)
    {
        Title = "About " + appTitle;
        SizeToContent = SizeToContent.WidthAndHeight;
        ResizeMode = ResizeMode.NoResize;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;

        var okButton = new Button
        {
            Content = "OK",
            Width = 80,
            IsDefault = true,
            IsCancel = true,
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 12, 0, 0),
        };
        okButton.Click += (_, _) => Close();

        Content = new StackPanel
        {
            Margin = new Thickness(16),
            Children =
            {
                new TextBlock { Text = appTitle, FontSize = 16, FontWeight = FontWeights.Bold },
                new TextBlock { Text = "Version " + version },
                new TextBlock { Text = $"Copyright © {copyrightStartYear}-{DateTime.Now.Year}" },
                okButton,
            },
        };
    }
}
