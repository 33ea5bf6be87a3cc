/*
 * Renders the home chart widget. Invoke copies the requested height into a view model and renders
 * a fixed Razor view. The Widget attribute attaches the ECharts helper contributor and the
 * widget's script and style files but leaves AutoInitialize unset.
 */
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendHomeWidget;

[Widget(
    // 脚本包含
    ScriptTypes = [typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsHelperScriptContributor)],
    // 可有引用 index.js 导入
    ScriptFiles = ["/Components/Blend/BlendHomeWidget/index.js"],
    // 可有引用 index.css 导入
    StyleFiles = ["/Components/Blend/BlendHomeWidget/index.css"])]
public class BlendHomeWidgetViewComponent : AbpViewComponent
{
    public BlendHomeWidgetViewComponent()
    {
    }

    /// <summary>
    /// The "22rem" default applies only when the component is invoked without a height, because the
    /// dashboard registration always passes one.
    /// </summary>
    public IViewComponentResult Invoke(string height = "22rem")
    {
        var model = new BlendHomeWidgetViewModel()
        {
            Height = height,
        };

        return View("~/Components/Blend/BlendHomeWidget/Default.cshtml", model);
    }
}

public class BlendHomeWidgetViewModel
{
    public string Height { get; set; }
}
