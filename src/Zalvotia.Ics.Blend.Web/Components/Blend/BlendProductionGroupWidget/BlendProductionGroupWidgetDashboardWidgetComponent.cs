/*
 * Registers the production group widget with the dashboard. Two editable parameters are seeded
 * from the view component's constants. BuildComponentParamsObject reads each stored value back, or
 * falls back to the same constant, and passes both to the view component.
 */
using System;
using Zalvotia.Ics.Blend.Localization;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Volo.Abp.Data;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendProductionGroupWidget;

public class BlendProductionGroupWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<BlendResource, BlendProductionGroupWidgetViewComponent>
{
    public BlendProductionGroupWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        DisplayName = L[nameof(BlendProductionGroupWidgetDashboardWidgetComponent)];
        // The names "height" and "rowHeight" must match the view component's Invoke parameters.
        // Their defaults come from the view component's constants.
        ParamItems =
        [
            new("height", BlendProductionGroupWidgetViewComponent.DefaultHeight),
            new("rowHeight", BlendProductionGroupWidgetViewComponent.DefaultRowHeight),
        ];
        FeatureName = "Ics.Blend.EnableModule";
    }

    /// <summary>
    /// The order of properties in the returned object follows the order of Invoke's parameters.
    /// </summary>
    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // All parameters must match and have same order as the Widget.InvokeAsync(...) method params!
        var height = data.GetProperty("height", BlendProductionGroupWidgetViewComponent.DefaultHeight);
        // Each property falls back on its own. For example, stored height "30rem" with no
        // rowHeight yields height "30rem" and rowHeight "14rem".
        var rowHeight = data.GetProperty("rowHeight", BlendProductionGroupWidgetViewComponent.DefaultRowHeight);
        return new
        {
            height,
            rowHeight
        };
    }
}
