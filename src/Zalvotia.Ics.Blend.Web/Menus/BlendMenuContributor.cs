/*
 * Adds the home and record-list entries to the menu it is given. It resolves the localizer from
 * the context's provider on each call. The names are item ids; the URLs are page routes.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Blend.Localization;

namespace Zalvotia.Ics.Blend.Web.Menus;

public class BlendMenuContributor : IMenuContributor
{
    public Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        var l = context.ServiceProvider.GetRequiredService<IStringLocalizer<BlendResource>>();
        context.Menu.Items.Add(new ApplicationMenuItem("Blend.Home", l["Menu:Home"], "/"));
        // Appended after Home, so the two entries keep this order in the menu's list.
        context.Menu.Items.Add(new ApplicationMenuItem("Blend.Records", l["Menu:BlendRecord"], "/Blend/Records/BlendRecord"));
        return Task.CompletedTask;
    }
}
