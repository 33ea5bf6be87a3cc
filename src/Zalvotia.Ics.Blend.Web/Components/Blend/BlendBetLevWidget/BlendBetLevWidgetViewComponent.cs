/*
 * Renders a chart widget that takes only a CSS height from its caller. InvokeAsync wraps the
 * height in a view model and renders a fixed Razor view. The Widget attribute bundles the ECharts
 * helper script contributor with the widget's own index.js and index.css.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendBetLevWidget;

[Widget(
    AutoInitialize = true,
    // 脚本包含
    ScriptTypes = new[]
    {
        typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsHelperScriptContributor),
    },
    // 可有引用 index.js 导入
    ScriptFiles = new[] { "/Components/Blend/BlendBetLevWidget/index.js" },
    // 可有引用 index.css 导入
    StyleFiles = new[] { "/Components/Blend/BlendBetLevWidget/index.css" })]
public class BlendBetLevWidgetViewComponent : AbpViewComponent
{
    // The height string goes to the view unchanged, so any CSS length such as "30rem" works.
    // Callers that pass no argument get "20rem".
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = "20rem")
    {
        var model = new BlendBetLevWidgetViewModel
        {
            Height = height,
        };

        // object 和 CSHTML 动态绑定

        return View("~/Components/Blend/BlendBetLevWidget/Default.cshtml", model);
    }
}

public class BlendBetLevWidgetViewModel
{
    public string Height { get; set; }
}
