using System.Windows;

namespace SMSSend;

/// <summary>SMS Send — send an SMS over Oracle's OTN gateway.</summary>
public partial class App : Application
{
    /// <summary>The application name (shown in the title bar and dialogs).</summary>
    public const string Title = "SMS Send";

    // Cross-process mutex that allows only a single running instance.
    private System.Threading.Mutex? _singleInstanceMutex;
    private bool _ownsSingleInstanceMutex;

    /// <summary>A newly started instance shuts itself down when a copy is already running.</summary>
    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);

        // The Global\ prefix shares the name across sessions, and initiallyOwned true means only
        // the first instance acquires it and holds it until exit.
        _singleInstanceMutex = new System.Threading.Mutex(
            true, @"Global\DravinexCodeLibrary.SMSSend.SingleInstance", out _ownsSingleInstanceMutex);
        if (!_ownsSingleInstanceMutex)
        {
            Shutdown();
            return;
        }

        MainWindow = new MainWindow(e.Args);
        MainWindow.Show();
    }

    protected override void OnExit(ExitEventArgs e)
    {
        // ReleaseMutex throws unless the caller owns the mutex, so only the instance that acquired
        // it releases it.
        if (_ownsSingleInstanceMutex)
            _singleInstanceMutex?.ReleaseMutex();
        _singleInstanceMutex?.Dispose();
        base.OnExit(e);
    }
}
