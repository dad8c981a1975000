/*
 * Keeps the token in memory only, for as long as this instance lives.
 */
namespace Mobile.Services;

public class SettingsService : ISettingsService
{
    public string AuthAccessToken { get; set; }
}
