using System;
using Zalvotia.Ics.Blend.Localization;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Volo.Abp.Data;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendRecordCountWidget;

/// <summary>
/// Dashboard entry for the record count widget; it is offered only when the Ics.Blend.EnableModule
/// feature is on.
/// </summary>
public class BlendRecordCountWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<BlendResource, BlendRecordCountWidgetViewComponent>
{
    public BlendRecordCountWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        DisplayName = L[nameof(BlendRecordCountWidgetDashboardWidgetComponent)];
        // Each item is a user-editable widget parameter with its default; the name must match the
        // InvokeAsync parameter it feeds.
        ParamItems =
        [
            new("height", BlendRecordCountWidgetViewComponent.DefaultHeight),
        ];
        FeatureName = "Ics.Blend.EnableModule";
    }

    /// <summary>
    /// Falls back to the view component's DefaultHeight when no height was saved.
    /// </summary>
    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // All parameters must match and have same order as the Widget.InvokeAsync(...) method params!
        var height = data.GetProperty("height", BlendRecordCountWidgetViewComponent.DefaultHeight);
        return new
        {
            height
        };
    }
}
