/*
 * Adds one localized home entry for the Weixin pages to the menu it is given.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Blend.Localization;

namespace Zalvotia.Ics.Blend.Web.Menus;

public class WeixinBlendMenuContributor : IMenuContributor
{
    public Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        var l = context.ServiceProvider.GetRequiredService<IStringLocalizer<BlendResource>>();
        // Its name differs from the main menu's "Blend.Home", so both contributors can fill one
        // menu without a clash.
        context.Menu.Items.Add(new ApplicationMenuItem("Blend.Weixin.Home", l["Menu:WeixinHome"], "/Weixin/Blend/Home"));
        return Task.CompletedTask;
    }
}
