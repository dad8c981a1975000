// Stand-in for the sign-in server, which can't be had here: a new token for any user name and
// password that are not blank, none otherwise.
namespace Mobile.Services;

public class IdentityService : IIdentityService
{
    public Task<string> SignInAsync(string userName, string password) =>
        Task.FromResult(string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(password)
            ? null
            : Guid.NewGuid().ToString());
}
