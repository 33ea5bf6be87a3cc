/*
 * Base page models for the Blend pages. They set the localization resource and object-mapping
 * context shared by every derived page. Client pages can also load the group choices for a
 * dropdown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Blend.Clients;
using Zalvotia.Ics.Blend.Localization;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Blend.Web.Pages;

public abstract class BlendPageModel : AbpPageModel
{
    protected BlendPageModel()
    {
        LocalizationResourceType = typeof(BlendResource);
        // ObjectMapper on derived pages uses the maps registered by BlendWebModule.
        ObjectMapperContext = typeof(BlendWebModule);
    }

}

public abstract class BlendClientPageModel : BlendPageModel
{
    public List<SelectListItem> GroupList { get; set; }
    /// <summary>
    /// Resolved from the lazy service provider only when first accessed.
    /// </summary>
    protected IBlendClientGroupAppService GroupService => LazyServiceProvider.GetRequiredService<IBlendClientGroupAppService>();

    public virtual async Task InitAsync()
    {
        // InitAsync must be called before the view renders GroupList, or the list stays null.
        var groups = await GroupService.GetAllListAsync();
        GroupList = groups.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        // An empty first entry lets the dropdown show no group selected.
        GroupList.Insert(0, new SelectListItem { Text = "", Value = "" });
    }
}
