/*
 * Renders a client chart widget from a height string. InvokeAsync builds a view model holding the
 * height and renders a fixed Razor view. The Widget attribute registers the ECharts helper
 * contributor, index.js and index.css so they load with the widget.
 */
using Zalvotia.Ics.Blend.Clients;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendClientWidget;

[Widget(
    AutoInitialize = true,
    // 脚本包含
    ScriptTypes = new[]
    {
        typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsHelperScriptContributor),
    },
    // 可有引用 index.js 导入
    ScriptFiles = new[] { "/Components/Blend/BlendClientWidget/index.js" },
    // 可有引用 index.css 导入
    StyleFiles = new[] { "/Components/Blend/BlendClientWidget/index.css" })]
public class BlendClientWidgetViewComponent : AbpViewComponent
{
    // The client group app service is resolved through ABP's lazy service provider when this
    // property is read, not injected through the constructor.
    private IBlendClientGroupAppService GroupService => LazyServiceProvider.LazyGetRequiredService<IBlendClientGroupAppService>();
    // Only the height reaches the view model; callers that omit it get "20rem".
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = "20rem")
    {
        var model = new BlendClientWidgetViewModel
        {
            Height = height,
        };
        return View("~/Components/Blend/BlendClientWidget/Default.cshtml", model);
    }
}

public class BlendClientWidgetViewModel
{
    public string Height { get; set; }
}
