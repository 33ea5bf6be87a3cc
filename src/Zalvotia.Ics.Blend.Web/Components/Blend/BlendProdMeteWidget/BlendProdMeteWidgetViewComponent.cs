/*
 * Renders a production chart widget sized by a CSS height. DefaultHeight is shared with the
 * dashboard registration so both use one fallback value. InvokeAsync wraps the height in a view
 * model and renders a fixed Razor view. The Widget attribute auto-initializes it and loads the
 * ECharts helper and the widget's assets.
 */
using Zalvotia.Ics.MessageCenter.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendProdMeteWidget;

[Widget(
    AutoInitialize = true,
    // 脚本包含
    ScriptTypes = new[]
    {
        typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsHelperScriptContributor),
    },
    // 可有引用 index.js 导入
    ScriptFiles = new[] { "/Components/Blend/BlendProdMeteWidget/index.js" },
    // 可有引用 index.css 导入
    StyleFiles = new[] { "/Components/Blend/BlendProdMeteWidget/index.css" })]
public class BlendProdMeteWidgetViewComponent : AbpViewComponent
{
    // This is a public constant so the dashboard registration can reuse it. It serves as the
    // parameter default and as the fallback when no height is stored, keeping both equal to the
    // method default.
    public const string DefaultHeight = "18rem";

    // Being a const, DefaultHeight can serve as the optional parameter's default value.
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight)
    {
        var model = new BlendProdMeteWidgetViewModel
        {
            Height = height,
        };

        // object 和 CSHTML 动态绑定

        return View("~/Components/Blend/BlendProdMeteWidget/Default.cshtml", model);
    }
}

public class BlendProdMeteWidgetViewModel
{
    public string Height { get; set; }
}
