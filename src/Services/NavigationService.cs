/*
 * Navigates through the current Shell and chooses the start page from whether a sign-in token is
 * stored.
 */
namespace Mobile.Services;

public class NavigationService : INavigationService
{
    private readonly ISettingsService _settingsService;

    public NavigationService(ISettingsService settingsService)
    {
        _settingsService = settingsService;
    }

    /// <summary>
    /// A null or empty token routes to //LoginPage and any other value to //MainPage; the leading
    /// // makes the route absolute within the shell.
    /// </summary>
    public Task InitializeAsync() =>
        NavigateToAsync(string.IsNullOrEmpty(_settingsService.AuthAccessToken) ? "//LoginPage" : "//MainPage", null);

    /// <summary>
    /// Null parameters use the overload that takes only the route.
    /// </summary>
    public Task NavigateToAsync(string route, IDictionary<string, object> routeParameters) =>
        routeParameters != null
            ? Shell.Current.GoToAsync(route, routeParameters)
            : Shell.Current.GoToAsync(route);
}
