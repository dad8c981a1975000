/*
 * Binds the login page to its injected view model, then loads the XAML.
 */
using Mobile.ViewModels;

namespace Mobile.Views;

public partial class LoginPage
{
    public LoginPage(LoginViewModel loginViewModel)
    {
        BindingContext = loginViewModel;

        InitializeComponent();
    }
}
