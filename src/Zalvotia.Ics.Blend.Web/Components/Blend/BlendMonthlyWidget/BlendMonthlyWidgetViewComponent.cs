/*
 * Renders the monthly chart widget with a list of client groups for selection. InvokeAsync loads
 * every group from the group app service and prepends a blank entry. It passes the list to the
 * view through the view model. Nothing is read from the caller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Blend.Clients;
using Zalvotia.Ics.Blend.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendMonthlyWidget;
[Widget(
    // 脚本包含
    ScriptTypes = new[]
    {
        typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsHelperScriptContributor),
    },
    // 可有引用 index.js 导入
    ScriptFiles = new[] { "/Components/Blend/BlendMonthlyWidget/index.js" },
    // 可有引用 index.css 导入
    StyleFiles = new[] { "/Components/Blend/BlendMonthlyWidget/index.css" })]
public class BlendMonthlyWidgetViewComponent : AbpViewComponent
{
    // Resolved on access through ABP's lazy service provider instead of constructor injection.
    private IBlendClientGroupAppService GroupService => LazyServiceProvider.LazyGetRequiredService<IBlendClientGroupAppService>();

    public virtual async Task<IViewComponentResult> InvokeAsync()
    {
        // Items is copied into a List so that a placeholder can be inserted at the front.
        var groupResult = await GroupService.GetAllListAsync();
        var groupList = groupResult.Items.ToList();
        // The placeholder has Guid.Empty and empty strings, so the view always gets at least one
        // entry. For example, two stored groups yield three entries, with the blank one first.
        groupList.Insert(0, new BlendClientGroupDto
        {
            Id = System.Guid.Empty,
            Code= "",
            Name= "",
            Remark= "",
        });

        var model = new BlendMonthlyWidgetViewModel
        {
            GroupList = groupList,
        };

        // object 和 CSHTML 动态绑定

        return View("~/Components/Blend/BlendMonthlyWidget/Default.cshtml", model);
    }
}

public class BlendMonthlyWidgetViewModel
{
    public List<BlendClientGroupDto> GroupList { get; set; }
}
