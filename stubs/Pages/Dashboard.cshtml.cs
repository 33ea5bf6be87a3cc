// Stand-in for the dashboard module's page (Zalvotia.Ics.Dashboard), which no registry serves.
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;
using Volo.Abp.Data;
using Zalvotia.Ics.Dashboard.WidgetComponents;

namespace Zalvotia.Ics.Dashboard.Web.Pages;

public class DashboardModel(IEnumerable<IDashboardWidgetComponent> components, IConfiguration configuration) : PageModel
{
    public List<(IDashboardWidgetComponent Component, object Parameters)> Widgets { get; private set; }

    public void OnGet()
    {
        Widgets = components
            .Where(component => configuration.GetValue<bool>("Features:" + component.FeatureName))
            .Select(component =>
            {
                var data = new WidgetData();
                foreach (var item in component.ParamItems)
                {
                    data.ExtraProperties[item.Name] = Request.Query.TryGetValue(item.Name, out var value) ? value.ToString() : item.DefaultValue;
                }
                return (component, component.BuildComponentParamsObject(data));
            })
            .ToList();
    }

    private class WidgetData : IHasExtraProperties
    {
        public Dictionary<string, object> ExtraProperties { get; } = new();
    }
}
