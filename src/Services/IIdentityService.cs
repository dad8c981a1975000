/*
 * Signs a user in and returns the access token that LoginViewModel stores.
 */
namespace Mobile.Services;

public interface IIdentityService
{
    Task<string> SignInAsync(string userName, string password);
}
