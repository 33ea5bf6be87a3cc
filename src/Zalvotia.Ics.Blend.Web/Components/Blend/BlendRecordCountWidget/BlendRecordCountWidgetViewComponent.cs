/*
 * Renders a record count chart widget sized by a CSS height. InvokeAsync wraps the height in a
 * view model and renders a fixed Razor view. DefaultHeight is public so the dashboard registration
 * uses the same value. The Widget attribute auto-initializes the widget and loads its scripts and
 * styles.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendRecordCountWidget;

[Widget(
    AutoInitialize = true,
    // 脚本包含
    ScriptTypes = new[]
    {
        typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsHelperScriptContributor),
    },
    // 可有引用 index.js 导入
    ScriptFiles = new[] { "/Components/Blend/BlendRecordCountWidget/index.js" },
    // 可有引用 index.css 导入
    StyleFiles = new[] { "/Components/Blend/BlendRecordCountWidget/index.css" })]
public class BlendRecordCountWidgetViewComponent : AbpViewComponent
{

    // Shared with the dashboard registration as both the parameter default and the fallback when
    // none is saved.
    public const string DefaultHeight = "18rem";

    // The height reaches the view as given, with no parsing or range check.
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight)
    {
        var model = new BlendRecordCountWidgetViewModel
        {
            Height = height,
        };

        // object 和 CSHTML 动态绑定

        return View("~/Components/Blend/BlendRecordCountWidget/Default.cshtml", model);
    }
}

public class BlendRecordCountWidgetViewModel
{
    public string Height { get; set; }
}
