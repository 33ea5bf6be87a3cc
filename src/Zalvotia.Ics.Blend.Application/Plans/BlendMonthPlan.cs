namespace Zalvotia.Ics.Blend.Plans;

public class BlendMonthPlan
{
    public Guid Id { get; set; }
    public Guid GroupId { get; set; }
    /// <summary>The first day of the planned month.</summary>
    public DateTime Monthly { get; set; }
    public decimal PlanMete { get; set; }
}
