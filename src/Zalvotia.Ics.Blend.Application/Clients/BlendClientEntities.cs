/*
 * Client groups and clients. A client points to its group only by a nullable GroupId, with no
 * navigation property.
 */
namespace Zalvotia.Ics.Blend.Clients;

public class BlendClientGroup
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class BlendClient
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public Guid? GroupId { get; set; }
}
