/*
 * Renders a material type chart widget sized by a CSS height. InvokeAsync places the height in a
 * view model and renders a fixed Razor view path. The Widget attribute auto-initializes the widget
 * and loads the ECharts helper contributor along with index.js and index.css.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendMaterialTypeWidget;

[Widget(
    AutoInitialize = true,
    // 脚本包含
    ScriptTypes = new[]
    {
        typeof(Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.EchartsHelperScriptContributor),
    },
    // 可有引用 index.js 导入
    ScriptFiles = new[] { "/Components/Blend/BlendMaterialTypeWidget/index.js" },
    // 可有引用 index.css 导入
    StyleFiles = new[] { "/Components/Blend/BlendMaterialTypeWidget/index.css" })]
public class BlendMaterialTypeWidgetViewComponent : AbpViewComponent
{
    // The height is not validated, so whatever string arrives is written into the model. Omitting
    // it gives "20rem".
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = "20rem")
    {
        var model = new BlendMaterialTypeWidgetViewModel
        {
            Height = height,
        };

        // object 和 CSHTML 动态绑定

        return View("~/Components/Blend/BlendMaterialTypeWidget/Default.cshtml", model);
    }

}

/// <summary>
/// Holds only the height that the Razor view reads.
/// </summary>
public class BlendMaterialTypeWidgetViewModel
{
    public string Height { get; set; }
}
