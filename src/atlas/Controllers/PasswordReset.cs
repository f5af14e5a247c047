namespace atlas.Controllers;

/// <summary>
/// Body of the password endpoints of AccountsController: forgotPassword names only the user;
/// resetPassword adds the reset token and the new password.
/// </summary>
public class PasswordReset
{
    public string UserName { get; set; }
    public string Password { get; set; }
    public string Token { get; set; }
}
