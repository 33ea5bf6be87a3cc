/*
 * Reads all client groups for the web layer and maps them to DTOs with the module's mapper.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Blend.Clients.Dtos;

namespace Zalvotia.Ics.Blend.Clients;

public class BlendClientGroupAppService(BlendDbContext dbContext, IObjectMapper<BlendApplicationModule> objectMapper)
    : IBlendClientGroupAppService, ITransientDependency
{
    public async Task<ListResultDto<BlendClientGroupDto>> GetAllListAsync()
    {
        // Ordered by code so the list keeps a stable order; an empty table gives an empty list.
        var groups = await dbContext.ClientGroups.OrderBy(g => g.Code).ToListAsync();
        return new ListResultDto<BlendClientGroupDto>(objectMapper.Map<List<BlendClientGroup>, List<BlendClientGroupDto>>(groups));
    }
}
