/*
 * Chooses the starting page and moves between Shell routes, with optional parameters.
 */
namespace Mobile.Services;

public interface INavigationService
{
    Task InitializeAsync();

    Task NavigateToAsync(string route, IDictionary<string, object> routeParameters);
}
