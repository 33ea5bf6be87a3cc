// Stand-in for the ABP ASP.NET Core MVC / UI packages (Volo.Abp.AspNetCore.Mvc.*), which no registry serves:
// only the members this module calls, doing the real work on plain ASP.NET Core.
using System.Reflection;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : ViewComponent
    {
        protected IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().All(part => part.Assembly != assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();
        protected Type LocalizationResourceType { get; set; }
        protected Type ObjectMapperContext { get; set; }
        /// <summary>
        /// ObjectMapperContext must be set here, since MakeGenericType throws on null. ABP's page
        /// model falls back to the plain IObjectMapper in that case.
        /// </summary>
        protected IObjectMapper ObjectMapper => (IObjectMapper)LazyServiceProvider.LazyGetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Layout
{
    public interface IPageLayout
    {
        ContentLayout Content { get; }
    }

    public class ContentLayout
    {
        public string Title { get; set; }
        public List<string> BreadCrumb { get; } = new();
        public string MenuItemName { get; set; }
    }

    public class PageLayout : IPageLayout, IScopedDependency
    {
        public ContentLayout Content { get; } = new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theming
{
    public interface ITheme
    {
        string GetLayout(string name);
    }

    public interface IThemeManager
    {
        ITheme CurrentTheme { get; }
    }

    /// <summary>The one plain bootstrap theme: every layout name gives its single layout.</summary>
    public class BasicThemeManager : IThemeManager, ITheme, ISingletonDependency
    {
        public ITheme CurrentTheme => this;
        public string GetLayout(string name) => "~/Themes/Basic/Layout.cshtml";
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    /// <summary>MVC, Razor Pages, localization, widgets, the theme and a cookie sign-in stand-in.</summary>
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var services = context.Services;
            var localizationOptions = services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            services.AddLocalization();
            services.AddControllersWithViews();
            var mvcBuilder = services.AddRazorPages()
                .AddViewLocalization()
                .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localizationOptions.AssemblyResources.GetValueOrDefault(type.Assembly, type)));
            mvcBuilder.AddApplicationPartIfNotExists(typeof(AbpAspNetCoreMvcUiThemeSharedModule).Assembly);
            services.ExecutePreConfiguredActions(mvcBuilder);

            services.AddTransient<DefaultViewComponentHelper>();
            services.Replace(ServiceDescriptor.Transient<IViewComponentHelper, WidgetViewComponentHelper>());
            services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
                .AddCookie(options => options.LoginPath = "/Account/Login");
        }
    }
}
