/*
 * Records as the web layer receives them: the list row, the full record with its child lists, the
 * close fields and the chart points. The detail also computes how far the actual amount strays
 * from the plan.
 */
namespace Zalvotia.Ics.Blend.Records.Dtos;

/// <summary>
/// Its names match the close fields kept on BlendRecord itself, so the mapper fills them on every
/// listed record.
/// </summary>
public class CloseBlendRecordDto
{
    public bool IsClosed { get; set; }
    public DateTime CloseTime { get; set; }
    public Guid CloserId { get; set; }
    public string CloserName { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
}

/// <summary>A record as listed, carrying its close fields for the close form.</summary>
public class BlendRecordDto : CloseBlendRecordDto
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public string ProjName { get; set; }
    public DateTime ProdTimE { get; set; }
    public string BetLev { get; set; }
    public decimal ProdMete { get; set; }
    /// <summary>
    /// 0 normal, 1 to 3 warning levels; the state and home charts label these through the
    /// localizer.
    /// </summary>
    public int State { get; set; }
}

public class BlendRecordFullDto
{
    public Guid Id { get; set; }
    public string ProjName { get; set; }
    public string Code { get; set; }
    public DateTime ProdTimE { get; set; }
    public string ConsPos { get; set; }
    public string BetLev { get; set; }
    public decimal ProdMete { get; set; }
    public int MixLast { get; set; }
    public string Cement { get; set; }
    public string Recipe { get; set; }
    public int State { get; set; }
    /// <summary>
    /// These lists are filled only when the entity was loaded with them included, as GetFullAsync
    /// does.
    /// </summary>
    public List<BlendDetailDto> Details { get; set; }
    public List<BlendCloseDto> Closes { get; set; }
    public List<BlendReceiveDto> Receives { get; set; }
    public List<BlendRemindDto> Reminds { get; set; }
}

public class BlendDetailDto
{
    public string Material { get; set; }
    public decimal PlanAmnt { get; set; }
    public decimal FactAmnt { get; set; }
    public int State { get; set; }

    /// <summary>
    /// Actual minus plan: plan 200 and fact 210 give 10, and GetRatio gives 10 / 200 * 100 = 5.00.
    /// Math.Round rounds halves to even, so 12.345 becomes 12.34.
    /// </summary>
    public decimal GetDeviationAmnt() => FactAmnt - PlanAmnt;

    /// <summary>The deviation as a percentage of the plan, to two places; 0 where the plan is 0.</summary>
    public decimal GetRatio() => PlanAmnt == 0 ? 0 : Math.Round(GetDeviationAmnt() / PlanAmnt * 100, 2);
}

public class BlendCloseDto
{
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
    public DateTime CloseTime { get; set; }
    public string CloserName { get; set; }
    public string Department { get; set; }
}

public class BlendReceiveDto
{
    public Guid Id { get; set; }
    public Guid RecordId { get; set; }
}

public class BlendRemindDto
{
    public Guid Id { get; set; }
    public Guid RecordId { get; set; }
}

/// <summary>One point of a chart: a name and one or two values.</summary>
public class BlendStatItemDto
{
    /// <summary>
    /// Value2 is set only by the monthly chart (production beside plan) and the home chart (closed
    /// count); elsewhere it stays 0.
    /// </summary>
    public string Name { get; set; }
    public decimal Value { get; set; }
    public decimal Value2 { get; set; }
}
