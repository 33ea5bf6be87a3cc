// Stand-in for the sign-in service: a cookie sign-in under the user name typed in, with no password.
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Stubs.SignIn;

[IgnoreAntiforgeryToken]
public class LoginModel : PageModel
{
    [BindProperty]
    public string UserName { get; set; }

    public string Message { get; private set; }

    public async Task<IActionResult> OnPostAsync(string returnUrl = "/")
    {
        if (string.IsNullOrWhiteSpace(UserName))
        {
            Message = "请输入用户名";
            return Page();
        }
        var identity = new ClaimsIdentity([new Claim(ClaimTypes.Name, UserName)], CookieAuthenticationDefaults.AuthenticationScheme);
        await HttpContext.SignInAsync(new ClaimsPrincipal(identity));
        return LocalRedirect(returnUrl);
    }
}
