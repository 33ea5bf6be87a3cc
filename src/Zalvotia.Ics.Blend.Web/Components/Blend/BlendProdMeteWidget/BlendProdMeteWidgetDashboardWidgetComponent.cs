using System;
using Zalvotia.Ics.Blend.Localization;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Volo.Abp.Data;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendProdMeteWidget;

/// <summary>
/// Dashboard entry for the metering widget, shown only when the Ics.Blend.EnableModule feature is
/// on.
/// </summary>
public class BlendProdMeteWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<BlendResource, BlendProdMeteWidgetViewComponent>
{
    public BlendProdMeteWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        DisplayName = L[nameof(BlendProdMeteWidgetDashboardWidgetComponent)];
        ParamItems =
        [
            new("height", BlendProdMeteWidgetViewComponent.DefaultHeight),
        ];
        FeatureName = "Ics.Blend.EnableModule";
    }

    /// <summary>
    /// Falls back to the view component's DefaultHeight when no height was saved.
    /// </summary>
    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // All parameters must match and have same order as the Widget.InvokeAsync(...) method params!
        var height = data.GetProperty("height", BlendProdMeteWidgetViewComponent.DefaultHeight);
        return new
        {
            height
        };
    }
}
