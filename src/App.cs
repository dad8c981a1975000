namespace Mobile;

public partial class App : Microsoft.Maui.Controls.Application
{
    private readonly AppShell _appShell;
    private Window _mainWindow;

    public App(AppShell appShell)
    {
        InitializeComponent();
        _appShell = appShell;
    }

    protected override Window CreateWindow(IActivationState activationState)
    {
        // The window is built once and reused until it stops. After that, the next call builds a
        // new Window around the same shell instance.
        if (_mainWindow == null)
        {
            _mainWindow = new Window(_appShell);
             // Subscribe to the Stopped event to reset _mainWindow
            _mainWindow.Stopped += OnAppClosed;
        }

        return _mainWindow;
    }

     private void OnAppClosed(object sender, EventArgs e)
    {
        // Reset _mainWindow to null when the window is stopped
        _mainWindow = null;
    }
}
