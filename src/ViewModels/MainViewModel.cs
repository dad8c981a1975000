/*
 * Signs the user out by clearing the shared token and returning to LoginPage.
 */
using CommunityToolkit.Mvvm.Input;
using Mobile.Services;

namespace Mobile.ViewModels;

public partial class MainViewModel
{
    private readonly INavigationService _navigationService;
    private readonly ISettingsService _settingsService;

    public MainViewModel(INavigationService navigationService, ISettingsService settingsService)
    {
        _navigationService = navigationService;
        _settingsService = settingsService;
    }

    [RelayCommand]
    private Task SignOutAsync()
    {
        // Null matches the signed-out test in NavigationService.InitializeAsync, so a later
        // startup routes to LoginPage.
        _settingsService.AuthAccessToken = null;
        return _navigationService.NavigateToAsync("//LoginPage", null);
    }
}
