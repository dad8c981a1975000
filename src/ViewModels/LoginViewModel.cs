/*
 * Holds the credentials typed on the login page and signs the user in. SignInCommand is generated
 * from SignInAsync; it asks IIdentityService for a token, stores it in the shared settings, then
 * navigates to MainPage.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Mobile.Services;

namespace Mobile.ViewModels;

public partial class LoginViewModel : ObservableObject
{
    private readonly IIdentityService _identityService;
    private readonly ISettingsService _settingsService;
    private readonly INavigationService _navigationService;

    [ObservableProperty]
    private string _userName;

    [ObservableProperty]
    private string _password;

    public LoginViewModel(IIdentityService identityService, ISettingsService settingsService, INavigationService navigationService)
    {
        _identityService = identityService;
        _settingsService = settingsService;
        _navigationService = navigationService;
    }

    [RelayCommand]
    private async Task SignInAsync()
    {
        // The token is stored before navigating, so it is already set when MainPage loads; if
        // SignInAsync throws, the token is left unchanged and navigation is skipped.
        _settingsService.AuthAccessToken = await _identityService.SignInAsync(UserName, Password);
        await _navigationService.NavigateToAsync("//MainPage", null);
    }
}
