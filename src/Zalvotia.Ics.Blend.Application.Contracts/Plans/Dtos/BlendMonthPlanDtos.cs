/*
 * Monthly plan shapes, one planned amount for a group and a month. The update shape has no
 * Monthly, so an update can change the group and the amount but never the month.
 */
namespace Zalvotia.Ics.Blend.Plans.Dtos;

public class BlendMonthPlanDto
{
    public Guid Id { get; set; }
    public Guid GroupId { get; set; }
    public DateTime Monthly { get; set; }
    public decimal PlanMete { get; set; }
}

public class CreateBlendMonthPlanDto
{
    public Guid GroupId { get; set; }
    public DateTime Monthly { get; set; }
    public decimal PlanMete { get; set; }
}

public class UpdateBlendMonthPlanDto
{
    public Guid GroupId { get; set; }
    public decimal PlanMete { get; set; }
}
