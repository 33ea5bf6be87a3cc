/*
 * Monthly plan form fields. Monthly is text here, while the plan DTOs carry a DateTime.
 */
namespace Zalvotia.Ics.Blend.Web.Pages.Blend.Plans.BlendMonthPlan.ViewModels;

public class CreateBlendMonthPlanViewModel
{
    public Guid GroupId { get; set; }
    /// <summary>The month as "yyyy-MM" text.</summary>
    public string Monthly { get; set; }
    public decimal PlanMete { get; set; }
}

public class EditBlendMonthPlanViewModel : CreateBlendMonthPlanViewModel
{
    public Guid Id { get; set; }
}
