/*
 * Restricts navigation according to whether a stored access token exists. Without a token, any
 * navigation whose target does not contain "LoginPage" is cancelled and redirected to the login
 * route. With a token, navigation to the login page is cancelled. The navigation service is
 * initialized once a platform handler is attached.
 */
using System;
using Microsoft.Maui.Controls;
using Mobile.Services;
using Mobile.ViewModels;

namespace Mobile
{
    // Skeleton of app
    public partial class AppShell : Shell
    {
        private INavigationService _navigationService;
        private readonly ISettingsService _settingsService;

        public AppShell(MainViewModel mainViewModel, INavigationService navigationService, ISettingsService settingsService)
        {
            BindingContext = mainViewModel;
            InitializeRouting();
            InitializeComponent();

            Navigating += OnNavigating;

            _navigationService = navigationService;
            _settingsService = settingsService;
        }

        // Check if the user is authenticated
        private bool IsUserAuthenticated()
        {
            return !string.IsNullOrEmpty(_settingsService.AuthAccessToken);
        }

        // Handle navigation events
        private async void OnNavigating(object sender, ShellNavigatingEventArgs e)
        {
            // This is a substring check on the target path, so the redirect to "//LoginPage"
            // passes it and does not trigger another redirect.
            if (!IsUserAuthenticated() && !e.Target.Location.OriginalString.Contains("LoginPage"))
            {
                e.Cancel();
                await _navigationService.NavigateToAsync("//LoginPage", null);
            }

            if (IsUserAuthenticated() && e.Target.Location.OriginalString.Contains("LoginPage"))
            {
                e.Cancel();
            }
        }
        private static void InitializeRouting()
        {
        }

        protected override async void OnHandlerChanged()
        {
            base.OnHandlerChanged();
            // Handler is null when the shell is detached from its platform view, so initialization
            // runs only when it is attached.
            if (Handler != null)
            {
                await _navigationService.InitializeAsync();
            }
        }
    }
}
