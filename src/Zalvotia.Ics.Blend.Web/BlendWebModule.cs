/*
 * ABP module for the Blend web layer. It registers the module's localization, Razor pages,
 * embedded files and AutoMapper maps. It binds the "BlendWeb" configuration section and uses it to
 * pick the navigation menu. Pre-configuration runs before service configuration, so the MVC and
 * data-annotation hooks are in place before other modules build MVC.
 */
using Bangle.Abp.TagHelperPlus;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
using Zalvotia.Ics.Blend;
using Zalvotia.Ics.Blend.Localization;
using Zalvotia.Ics.Blend.Web.Menus;
using Zalvotia.Ics.Blend.Web.Options;
using Zalvotia.Ics.Dashboard;
using Zalvotia.Ics.MessageCenter.Web;
using Zalvotia.Ics.MessageNumber.Web;
using Zalvotia.Ics.Theme.Home;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;


namespace Zalvotia.Ics.Blend.Web;

[DependsOn(
    typeof(BlendHttpApiModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
    )]
[DependsOn(
    typeof(MessageNumberWebSharedModule)
)]
[DependsOn(typeof(BangleAbpTagHelperPlusModule))]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesSharedModule))]
[DependsOn(typeof(MessageCenterWebModule))]
[DependsOn(typeof(ZalvotiaIcsThemeHomeModule))]
[DependsOn(typeof(DashboardApplicationContractsModule))]
public class BlendWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Data-annotation display names and validation messages in this assembly are localized
        // with BlendResource.
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(typeof(BlendResource), typeof(BlendWebModule).Assembly);
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Registers this assembly as an MVC application part so its pages are discovered,
            // without adding it twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(BlendWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<BlendWebOptions>(context.Services.GetConfiguration().GetSection("BlendWeb"));

        // The options are read inside the callback, so the menu is chosen when navigation options
        // are first resolved. Exactly one contributor is added: the Weixin menu when WeixinMode is
        // true, otherwise the standard menu.
        Configure<AbpNavigationOptions>(options =>
        {
            // Reads the bound BlendWebOptions through a lazily resolved service, since the
            // provider is not built while services are being configured.
            var blendWebOptions = context.Services.GetServiceLazy<IOptions<BlendWebOptions>>().Value.Value;
            if (blendWebOptions.WeixinMode)
            {
                options.MenuContributors.Add(new WeixinBlendMenuContributor());
            }
            else
            {
                options.MenuContributors.Add(new BlendMenuContributor());
            }
        });



        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Serves files embedded in this assembly through ABP's virtual file system.
            options.FileSets.AddEmbedded<BlendWebModule>();
        });

        context.Services.AddAutoMapperObjectMapper<BlendWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate true, the maps in BlendWebAutoMapperProfile are checked, so a
            // destination member left unmapped is reported as a configuration error.
            options.AddMaps<BlendWebModule>(validate: true);
        });

        Configure<RazorPagesOptions>(options =>
        {
        });
    }
}
