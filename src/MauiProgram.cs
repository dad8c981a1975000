/*
 * Builds the MAUI app with App as its root and registers the shell, view models, services and
 * pages in its container. The settings service is a singleton, so the token that LoginViewModel
 * writes is the same one that NavigationService and MainViewModel read.
 */
using Mobile.Services;
using Mobile.ViewModels;
using Mobile.Views;

namespace Mobile;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp<App>();

        builder.Services.AddSingleton<AppShell>();
        builder.Services.AddSingleton<MainViewModel>();
        builder.Services.AddSingleton<ISettingsService, SettingsService>();
        builder.Services.AddSingleton<INavigationService, NavigationService>();
        builder.Services.AddSingleton<IIdentityService, IdentityService>();
        builder.Services.AddTransient<LoginViewModel>();
        builder.Services.AddTransient<LoginPage>();
        builder.Services.AddTransient<MainPage>();
        // Transient, so each resolved ShipmentViewModel starts with no status and zero scanned
        // boxes.
        builder.Services.AddTransient<ShipmentViewModel>();
        builder.Services.AddTransient<ShipmentPage>();

        return builder.Build();
    }
}
