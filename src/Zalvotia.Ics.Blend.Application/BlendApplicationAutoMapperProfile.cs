/*
 * Maps entities to DTOs by matching property names. The module adds these maps with validation, so
 * the app fails to start if a DTO property has no matching source.
 */
using AutoMapper;
using Zalvotia.Ics.Blend.Clients;
using Zalvotia.Ics.Blend.Clients.Dtos;
using Zalvotia.Ics.Blend.Records;
using Zalvotia.Ics.Blend.Records.Dtos;

namespace Zalvotia.Ics.Blend;

public class BlendApplicationAutoMapperProfile : Profile
{
    public BlendApplicationAutoMapperProfile()
    {
        CreateMap<BlendClientGroup, BlendClientGroupDto>();
        // BlendRecordDto inherits the close fields, and the entity has the same names, so the
        // close form's values come over too.
        CreateMap<BlendRecord, BlendRecordDto>();
        CreateMap<BlendRecord, BlendRecordFullDto>();
        CreateMap<BlendDetail, BlendDetailDto>();
        CreateMap<BlendClose, BlendCloseDto>();
        CreateMap<BlendReceive, BlendReceiveDto>();
        CreateMap<BlendRemind, BlendRemindDto>();
    }
}
