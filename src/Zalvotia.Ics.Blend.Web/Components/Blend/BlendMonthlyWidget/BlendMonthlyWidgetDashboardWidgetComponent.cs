/*
 * Registers the monthly widget with the dashboard under the Blend module feature, with a localized
 * name and no editable parameters. BuildComponentParamsObject therefore ignores the stored data.
 */
using System;
using Zalvotia.Ics.Blend.Localization;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Volo.Abp.Data;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendMonthlyWidget;

public class BlendMonthlyWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<BlendResource, BlendMonthlyWidgetViewComponent>
{
    public BlendMonthlyWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        DisplayName = L[nameof(BlendMonthlyWidgetDashboardWidgetComponent)];
        // An empty list means the dashboard has nothing to configure for this widget.
        ParamItems = [];
        FeatureName = "Ics.Blend.EnableModule";
    }

    /// <summary>
    /// Returns an empty object because the view component's InvokeAsync takes no parameters.
    /// </summary>
    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // All parameters must match and have same order as the Widget.InvokeAsync(...) method params!
        return new
        {
        };
    }
}
