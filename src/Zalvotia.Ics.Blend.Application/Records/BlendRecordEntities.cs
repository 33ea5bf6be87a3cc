/*
 * Entities stored by the context: a mixing record with its production data, warning state and
 * close fields, plus four kinds of child rows. Each child row points back to its record by
 * RecordId.
 */
namespace Zalvotia.Ics.Blend.Records;

public class BlendRecord
{
    public Guid Id { get; set; }
    /// <summary>
    /// No foreign key is configured for this; the client stats match it to Clients only in memory.
    /// </summary>
    public Guid ClientId { get; set; }
    public string Code { get; set; }
    public string ProjName { get; set; }
    /// <summary>
    /// Compared and grouped by date and month in the chart queries.
    /// </summary>
    public DateTime ProdTimE { get; set; }
    public string ConsPos { get; set; }
    public string BetLev { get; set; }
    public decimal ProdMete { get; set; }
    public int MixLast { get; set; }
    public string Cement { get; set; }
    public string Recipe { get; set; }
    /// <summary>0 normal, 1–3 warning levels.</summary>
    public int State { get; set; }
    /// <summary>
    /// These close fields sit on the record itself, alongside the separate Closes rows.
    /// </summary>
    public bool IsClosed { get; set; }
    public DateTime CloseTime { get; set; }
    public Guid CloserId { get; set; }
    public string CloserName { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
    /// <summary>
    /// Starts empty, so a new or non-included record never has null lists. EF fills them only when
    /// loaded with Include.
    /// </summary>
    public List<BlendDetail> Details { get; set; } = new();
    public List<BlendClose> Closes { get; set; } = new();
    public List<BlendReceive> Receives { get; set; } = new();
    public List<BlendRemind> Reminds { get; set; } = new();
}

/// <summary>
/// One material line of a record, holding the planned and the actual amount.
/// </summary>
public class BlendDetail
{
    public Guid Id { get; set; }
    public Guid RecordId { get; set; }
    public string Material { get; set; }
    public decimal PlanAmnt { get; set; }
    public decimal FactAmnt { get; set; }
    public int State { get; set; }
}

public class BlendClose
{
    public Guid Id { get; set; }
    public Guid RecordId { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
    public DateTime CloseTime { get; set; }
    public string CloserName { get; set; }
    public string Department { get; set; }
}

public class BlendReceive
{
    public Guid Id { get; set; }
    public Guid RecordId { get; set; }
}

public class BlendRemind
{
    public Guid Id { get; set; }
    public Guid RecordId { get; set; }
}
