/*
 * Drives the whole app in-process, checking that routes are guarded until sign-in, the main page
 * counter, window reuse and the shipment workflow. Tests navigate with Shell.Current and run the
 * generated commands directly rather than tapping controls.
 */
using CommunityToolkit.Mvvm.Messaging;
using Mobile.Application.Models;
using Mobile.Messages;
using Mobile.ViewModels;
using Xunit;

namespace Mobile.Tests;

public class AppTests
{
    /// <summary>
    /// xUnit creates a new AppTests for each test, so every test starts from a freshly built app,
    /// with new singletons and a new shell.
    /// </summary>
    private readonly Window _window = PlatformStandIn.Start(MauiProgram.CreateMauiApp());

    private static string Location => Shell.Current.CurrentState.Location.OriginalString;

    private static Task SignInAsync(string userName, string password)
    {
        // Requires the current page to be the login page, or the cast throws; tests therefore call
        // this before navigating anywhere else.
        var loginViewModel = (LoginViewModel)Shell.Current.CurrentPage.BindingContext;
        loginViewModel.UserName = userName;
        loginViewModel.Password = password;
        // ExecuteAsync awaits the command, so navigation has finished before the next assertion.
        return loginViewModel.SignInCommand.ExecuteAsync(null);
    }

    [Fact]
    public async Task SignInGuardsTheRoutesUntilSignOut()
    {
        Assert.Equal("//LoginPage", Location);
        // The test expects this route to be refused while signed out, and a blank password to
        // leave the user on LoginPage.
        await Shell.Current.GoToAsync("//ShipmentPage");
        Assert.Equal("//LoginPage", Location);
        await SignInAsync("driver", " ");
        Assert.Equal("//LoginPage", Location);
        await SignInAsync("driver", "secret");
        Assert.Equal("//MainPage", Location);
        // Once signed in, the test expects LoginPage to be unreachable by direct navigation.
        await Shell.Current.GoToAsync("//LoginPage");
        Assert.Equal("//MainPage", Location);
        // The test expects the shell's BindingContext to be the singleton MainViewModel.
        await ((MainViewModel)Shell.Current.BindingContext).SignOutCommand.ExecuteAsync(null);
        Assert.Equal("//LoginPage", Location);
    }

    [Fact]
    public async Task CounterButtonCountsClicks()
    {
        await SignInAsync("driver", "secret");
        var counterButton = Shell.Current.CurrentPage.FindByName<Button>("CounterBtn");
        counterButton.SendClicked();
        // The text is expected to use "time" for one click and "times" for more.
        Assert.Equal("Clicked 1 time", counterButton.Text);
        counterButton.SendClicked();
        Assert.Equal("Clicked 2 times", counterButton.Text);
    }

    [Fact]
    public void WindowIsReusedUntilStopped()
    {
        var app = (IApplication)_window.Parent;
        var shell = _window.Page;
        // While the window is running, CreateWindow is expected to return that same window.
        Assert.Same(_window, app.CreateWindow(null));
        ((IWindow)_window).Stopped();
        // After Stopped, a new window is expected, still holding the same shell page.
        var window = (Window)app.CreateWindow(null);
        Assert.NotSame(_window, window);
        Assert.Same(shell, window.Page);
    }

    [Fact]
    public async Task ShipmentIsLoadedScannedAndDelivered()
    {
        await SignInAsync("driver", "secret");
        await Shell.Current.GoToAsync("//ShipmentPage");
        var page = Shell.Current.CurrentPage;
        var shipmentViewModel = (ShipmentViewModel)page.BindingContext;
        shipmentViewModel.AssignVehicleCommand.Execute(null);
        // With no vehicle number set, the status stays null.
        Assert.Null(shipmentViewModel.CurrentStatus);
        shipmentViewModel.VehicleNumber = "AB-123";
        shipmentViewModel.AssignVehicleCommand.Execute(null);
        Assert.Equal(DeliveryStatus.Loading, shipmentViewModel.CurrentStatus);
        // The panel is expected to show while the status is Loading.
        Assert.True(page.FindByName<ContentView>("LoadingPanel").IsVisible);
        WeakReferenceMessenger.Default.Send(new BoxScannedMessage("BOX-1"));
        WeakReferenceMessenger.Default.Send(new BoxScannedMessage("BOX-2"));
        Assert.Equal(("BOX-2", 2), (shipmentViewModel.LastBoxCode, shipmentViewModel.ScannedBoxesCount));
        // The test expects that leaving the page deactivates the view model, so BOX-3 is not
        // counted.
        await Shell.Current.GoToAsync("//MainPage");
        WeakReferenceMessenger.Default.Send(new BoxScannedMessage("BOX-3"));
        Assert.Equal(2, shipmentViewModel.ScannedBoxesCount);
        // Commands still work on the view model the test holds after it has left the page.
        shipmentViewModel.MarkDeliveryReadyCommand.Execute(null);
        Assert.Equal(DeliveryStatus.Ready, shipmentViewModel.CurrentStatus);
        shipmentViewModel.MarkDeliveryCompletedCommand.Execute(null);
        Assert.Equal(DeliveryStatus.Completed, shipmentViewModel.CurrentStatus);
    }
}
