// Stand-in for the phone platform that calls MauiProgram.CreateMauiApp, which can't run here. It does the host's
// part and no more: runs dispatched actions at once, creates the window, attaches a handler to its shell, has Shell
// make the page of the current content from the container as a renderer does, and prints screen reader announcements.
using System.Reflection;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;

namespace Mobile;

public static class PlatformStandIn
{
    public static Window Start(MauiApp mauiApp)
    {
        DispatcherProvider.SetCurrent(new Dispatcher());
        typeof(SemanticScreenReader).GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic)!
            .Invoke(null, [new ScreenReader()]);

        var window = (Window)mauiApp.Services.GetRequiredService<IApplication>().CreateWindow(null);
        var shell = (Shell)window.Page!;
        void ShowCurrentPage() => ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        shell.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(Shell.CurrentItem))
                ShowCurrentPage();
        };
        var handler = new ShellHandler();
        handler.SetMauiContext(new MauiContext(mauiApp.Services));
        shell.Handler = handler;
        ShowCurrentPage();
        return window;
    }

    class Dispatcher : IDispatcherProvider, IDispatcher
    {
        public bool IsDispatchRequired => false;

        public IDispatcher GetForCurrentThread() => this;

        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action) => Dispatch(action);

        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
    }

    class ShellHandler() : ViewHandler<IView, object>(ViewMapper)
    {
        protected override object CreatePlatformView() => new();
    }

    class ScreenReader : ISemanticScreenReader
    {
        public void Announce(string text) => Console.WriteLine(text);
    }
}
