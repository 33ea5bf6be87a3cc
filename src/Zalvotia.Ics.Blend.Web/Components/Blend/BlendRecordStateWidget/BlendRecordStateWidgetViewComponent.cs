/*
 * Widget view component for the record-state chart. The Widget attribute declares its script,
 * style and chart helper scripts and sets AutoInitialize. InvokeAsync passes the chart height to a
 * view at a fixed path.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendRecordStateWidget;

[Widget(
    AutoInitialize = true,
    ScriptTypes = new[]
    {
        typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsHelperScriptContributor),
    },
    ScriptFiles = new[] { "/Components/Blend/BlendRecordStateWidget/index.js" },
    StyleFiles = new[] { "/Components/Blend/BlendRecordStateWidget/index.css" })]
public class BlendRecordStateWidgetViewComponent : AbpViewComponent
{
    // Height is any CSS length, "20rem" when the caller gives none.
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = "20rem")
    {
        var model = new BlendRecordStateWidgetViewModel
        {
            Height = height,
        };

        // A rooted path, so the view is found no matter which page renders the widget.
        return View("~/Components/Blend/BlendRecordStateWidget/Default.cshtml", model);
    }
}

public class BlendRecordStateWidgetViewModel
{
    public string Height { get; set; }
}
