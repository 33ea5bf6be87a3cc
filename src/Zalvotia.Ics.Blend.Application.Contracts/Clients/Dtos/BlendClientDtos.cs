/*
 * Client group and client shapes as the web layer sees them. A client's GroupId is nullable, so a
 * client may belong to no group. The group update form carries exactly the create fields, since it
 * inherits them and adds nothing.
 */
namespace Zalvotia.Ics.Blend.Clients.Dtos;

public class BlendClientGroupDto
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class CreateBlendClientGroupDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class UpdateBlendClientGroupDto : CreateBlendClientGroupDto
{
}

public class BlendClientDto
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public Guid? GroupId { get; set; }
}

public class CreateUpdateBlendClientDto
{
    public string Name { get; set; }
    public Guid? GroupId { get; set; }
}
