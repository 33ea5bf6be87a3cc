// Stand-ins for the maker's other modules (packages, home theme, dashboard, message center / number) and
// Bangle.Abp.TagHelperPlus, none of which a registry serves: only the members this module uses.
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesSharedModule : AbpModule;
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts
{
    /// <summary>ECharts from npm, served by the host under /libs.</summary>
    public class EchartsHelperScriptContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context) =>
            context.Files.Add("/libs/echarts/dist/echarts.min.js");
    }
}

namespace Zalvotia.Ics.Theme.Home
{
    public class ZalvotiaIcsThemeHomeModule : AbpModule;

    public static class IcsThemeHomeExtensions
    {
        public static string GetIcsThemeHomeLayout(this ITheme theme) => theme.GetLayout("IcsThemeHome");
    }
}

namespace Zalvotia.Ics.Theme.Home.TagHelpers
{
    [HtmlTargetElement("eui-home-card")]
    public class EuiHomeCardTagHelper() : AbpDivTagHelper("card");

    [HtmlTargetElement("eui-home-card-body")]
    public class EuiHomeCardBodyTagHelper() : AbpDivTagHelper("card-body");

    [HtmlTargetElement("eui-home-card-header")]
    public class EuiHomeCardHeaderTagHelper() : AbpDivTagHelper("card-header")
    {
        public string Title { get; set; }
        public string MoreUrl { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);
            output.PreContent.Append(Title);
            if (MoreUrl != null)
            {
                output.PostContent.AppendHtml($"<a class=\"float-end\" href=\"{HtmlEncoder.Default.Encode(MoreUrl)}\">更多</a>");
            }
        }
    }
}

namespace Zalvotia.Ics.Dashboard
{
    public class DashboardApplicationContractsModule : AbpModule;
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents.Dtos
{
    public record DashboardWidgetParamItemDto(string Name, string DefaultValue);
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents
{
    public interface IDashboardWidgetComponent
    {
        string DisplayName { get; }
        List<DashboardWidgetParamItemDto> ParamItems { get; }
        string FeatureName { get; }
        Type ViewComponentType { get; }
        object BuildComponentParamsObject(IHasExtraProperties data);
    }

    /// <summary>A view component offered on the dashboard; every concrete one is registered by convention.</summary>
    [ExposeServices(typeof(IDashboardWidgetComponent))]
    public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent>(IServiceProvider serviceProvider)
        : IDashboardWidgetComponent, ITransientDependency
    {
        protected IStringLocalizer<TResource> L { get; } = serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
        public string DisplayName { get; protected set; }
        public List<DashboardWidgetParamItemDto> ParamItems { get; protected set; } = [];
        public string FeatureName { get; protected set; }
        public Type ViewComponentType => typeof(TViewComponent);

        public abstract object BuildComponentParamsObject(IHasExtraProperties data);
    }
}

namespace Zalvotia.Ics.MessageCenter.Web
{
    public class MessageCenterWebModule : AbpModule;
}

namespace Zalvotia.Ics.MessageNumber.Web
{
    public class MessageNumberWebSharedModule : AbpModule;
}

namespace Bangle.Abp.TagHelperPlus
{
    public class BangleAbpTagHelperPlusModule : AbpModule;
}
