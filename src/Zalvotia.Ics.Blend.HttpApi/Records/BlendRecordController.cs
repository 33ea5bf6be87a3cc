/*
 * HTTP GET endpoints under api/blend/records that return chart data. Each endpoint passes straight
 * through to the record app service. Every result is a list of name and value points, serialized
 * as a JSON array.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Blend.Records.Dtos;

namespace Zalvotia.Ics.Blend.Records;

/// <summary>The chart data that the widget scripts fetch.</summary>
[ApiController]
[Route("api/blend/records")]
public class BlendRecordController(IBlendRecordAppService blendRecordAppService) : ControllerBase
{
    /// <summary>
    /// Counts per warning state, labelled through the localizer.
    /// </summary>
    [HttpGet("state-stats")]
    public Task<List<BlendStatItemDto>> GetStateStatsAsync() => blendRecordAppService.GetStateStatsAsync();

    [HttpGet("client-stats")]
    public Task<List<BlendStatItemDto>> GetClientStatsAsync() => blendRecordAppService.GetClientStatsAsync();

    [HttpGet("material-type-stats")]
    public Task<List<BlendStatItemDto>> GetMaterialTypeStatsAsync() => blendRecordAppService.GetMaterialTypeStatsAsync();

    [HttpGet("bet-lev-stats")]
    public Task<List<BlendStatItemDto>> GetBetLevStatsAsync() => blendRecordAppService.GetBetLevStatsAsync();

    [HttpGet("prod-mete-stats")]
    public Task<List<BlendStatItemDto>> GetProdMeteStatsAsync() => blendRecordAppService.GetProdMeteStatsAsync();

    [HttpGet("record-count-stats")]
    public Task<List<BlendStatItemDto>> GetRecordCountStatsAsync() => blendRecordAppService.GetRecordCountStatsAsync();

    /// <summary>
    /// groupId is bound from the query string. Leaving it out, or passing an empty Guid, gives
    /// every group.
    /// </summary>
    [HttpGet("monthly-stats")]
    public Task<List<BlendStatItemDto>> GetMonthlyStatsAsync(Guid? groupId) => blendRecordAppService.GetMonthlyStatsAsync(groupId);

    /// <summary>
    /// Always three points, one per warning level.
    /// </summary>
    [HttpGet("home-stats")]
    public Task<List<BlendStatItemDto>> GetHomeStatsAsync() => blendRecordAppService.GetHomeStatsAsync();
}
