/*
 * Renders the production group widget using two CSS heights: one for the whole widget and one per
 * row. Invoke copies both into a view model and renders a fixed Razor view. The public constants
 * are shared with the dashboard registration for defaults and fallbacks.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendProductionGroupWidget;

[Widget(
    // 脚本包含
    ScriptTypes = new[]
    {
        typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsHelperScriptContributor),
    },
    ScriptFiles = new[] { "/Components/Blend/BlendProductionGroupWidget/index.js" },  // 可有引用 index.js 导入
    StyleFiles = new[] { "/Components/Blend/BlendProductionGroupWidget/index.css" })]// 可有引用 index.css 导入
public class BlendProductionGroupWidgetViewComponent : AbpViewComponent
{
    // The overall widget height, also used by the dashboard registration as its default.
    public const string DefaultHeight = "20rem";
    // The height applied to each row, also used by the dashboard registration as its default.
    public const string DefaultRowHeight = "14rem";

    // Invoke is synchronous. Either argument may be omitted on its own, and the omitted one takes
    // its constant.
    public IViewComponentResult Invoke(string height = DefaultHeight, string rowHeight = DefaultRowHeight)
    {
        var model = new BlendProductionGroupWidgetViewModel()
        {
            Height = height,
            RowHeight = rowHeight
        };
        return View("~/Components/Blend/BlendProductionGroupWidget/Default.cshtml", model);
    }
}

public class BlendProductionGroupWidgetViewModel
{
    public string Height { get; set; }
    public string RowHeight { get; set; }
}
