/*
 * Registers the home widget with the dashboard. The constructor sets a localized display name, one
 * editable "height" parameter and the feature that enables the module. BuildComponentParamsObject
 * maps stored widget properties to the arguments for the view component.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Text.Encodings.Web;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.Blend.Localization;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Volo.Abp.Data;

namespace Zalvotia.Ics.Blend.Web.Components.Blend.BlendHomeWidget;

public class BlendHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<BlendResource,BlendHomeWidgetViewComponent>
{
    public BlendHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        DisplayName = L[nameof(BlendHomeWidgetDashboardWidgetComponent)];
        // The parameter name must match the view component's Invoke parameter so the value binds.
        ParamItems =
        [
            new("height","18rem"),
        ];
        FeatureName = "Ics.Blend.EnableModule";
    }

    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // A widget saved without "height" gets "18rem". The anonymous object always carries
        // height, so this value replaces the view component's own "22rem" default.
        var height = data.GetProperty("height", "18rem");
        return new { height };
    }
}
