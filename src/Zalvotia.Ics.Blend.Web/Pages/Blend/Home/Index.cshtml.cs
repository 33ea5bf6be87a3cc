/*
 * Supplies an empty page model whose behavior comes entirely from the inherited BlendPageModel,
 * adding no members.
 */
using Zalvotia.Ics.Blend.Localization;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Layout;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Blend.Web.Pages.Blend.Home;

public class IndexModel : BlendPageModel
{
}
