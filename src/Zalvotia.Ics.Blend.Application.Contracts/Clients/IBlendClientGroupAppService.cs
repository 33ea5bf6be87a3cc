/*
 * Lists every client group; the implementation orders them by code.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Blend.Clients.Dtos;

namespace Zalvotia.Ics.Blend.Clients;

public interface IBlendClientGroupAppService
{
    Task<ListResultDto<BlendClientGroupDto>> GetAllListAsync();
}
