/*
 * Holds the access token; a non-empty value marks the user as signed in.
 */
namespace Mobile.Services;

public interface ISettingsService
{
    string AuthAccessToken { get; set; }
}
