/*
 * Empty Razor page model that only requires an authenticated user.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.Blend.Web.Pages.Weixin.Blend.Home;

[Authorize]
public class IndexModel : PageModel
{
}
