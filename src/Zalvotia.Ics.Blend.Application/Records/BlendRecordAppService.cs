using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Localization;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Blend.Localization;
using Zalvotia.Ics.Blend.Records.Dtos;

namespace Zalvotia.Ics.Blend.Records;

/// <summary>
/// Records and the chart data of the widgets. SQLite cannot sum decimals, so sums are taken in memory.
/// </summary>
public class BlendRecordAppService(BlendDbContext dbContext, IObjectMapper<BlendApplicationModule> objectMapper, IStringLocalizer<BlendResource> l)
    : IBlendRecordAppService, ITransientDependency
{
    /// <summary>
    /// SingleAsync throws when no record has this id. The four Includes load the child lists, which
    /// the mapper then copies into the full DTO.
    /// </summary>
    public async Task<BlendRecordFullDto> GetFullAsync(Guid id)
    {
        var record = await dbContext.Records
            .Include(r => r.Details).Include(r => r.Closes).Include(r => r.Receives).Include(r => r.Reminds)
            .SingleAsync(r => r.Id == id);
        return objectMapper.Map<BlendRecord, BlendRecordFullDto>(record);
    }

    public async Task<ListResultDto<BlendRecordDto>> GetListAsync()
    {
        // Newest production time first.
        var records = await dbContext.Records.OrderByDescending(r => r.ProdTimE).ToListAsync();
        return new ListResultDto<BlendRecordDto>(objectMapper.Map<List<BlendRecord>, List<BlendRecordDto>>(records));
    }

    /// <summary>
    /// Counts records per localized state label. The OrderBy matters because GroupBy keeps
    /// first-appearance order, so states come out 0, 1, 2, 3. Two states with the same label text
    /// would merge into one point.
    /// </summary>
    public async Task<List<BlendStatItemDto>> GetStateStatsAsync() =>
        Sum(await dbContext.Records.OrderBy(r => r.State).ToListAsync(), r => l["BlendRecordState_" + r.State], r => 1);

    public async Task<List<BlendStatItemDto>> GetClientStatsAsync()
    {
        var clientNames = await dbContext.Clients.ToDictionaryAsync(c => c.Id, c => c.Name);
        // A record whose ClientId is not in Clients gets a null name, and all such records count
        // together under that null key.
        return Sum(await dbContext.Records.ToListAsync(), r => clientNames.GetValueOrDefault(r.ClientId), r => 1);
    }

    public async Task<List<BlendStatItemDto>> GetMaterialTypeStatsAsync() =>
        Sum(await dbContext.Details.OrderBy(d => d.Material).ToListAsync(), d => d.Material, d => d.FactAmnt);

    public async Task<List<BlendStatItemDto>> GetBetLevStatsAsync() =>
        Sum(await dbContext.Records.OrderBy(r => r.BetLev).ToListAsync(), r => r.BetLev, r => r.ProdMete);

    public Task<List<BlendStatItemDto>> GetProdMeteStatsAsync() => SumLast30DaysAsync(r => r.ProdMete);

    public Task<List<BlendStatItemDto>> GetRecordCountStatsAsync() => SumLast30DaysAsync(r => 1);

    /// <summary>
    /// A null or empty groupId means every group. Plans and records are keyed by "yyyy-MM" text,
    /// whose ordinal order is chronological. A month missing on one side sums to 0. For example,
    /// plans of 500 and records of 300 and 120 give Value 500 and Value2 420; a month with records
    /// only gets Value 0.
    /// </summary>
    public async Task<List<BlendStatItemDto>> GetMonthlyStatsAsync(Guid? groupId)
    {
        var all = groupId == null || groupId == Guid.Empty;
        var plans = (await dbContext.MonthPlans.Where(p => all || p.GroupId == groupId).ToListAsync())
            .ToLookup(p => p.Monthly.ToString("yyyy-MM"));
        // Records are matched through client ids even when all groups are wanted. A record whose
        // client is absent from Clients is therefore left out of every monthly result.
        var clientIds = await dbContext.Clients.Where(c => all || c.GroupId == groupId).Select(c => c.Id).ToListAsync();
        var records = (await dbContext.Records.Where(r => clientIds.Contains(r.ClientId)).ToListAsync())
            .ToLookup(r => r.ProdTimE.ToString("yyyy-MM"));
        return plans.Select(p => p.Key).Union(records.Select(r => r.Key)).Order()
            .Select(month => new BlendStatItemDto { Name = month, Value = plans[month].Sum(p => p.PlanMete), Value2 = records[month].Sum(r => r.ProdMete) })
            .ToList();
    }

    /// <summary>
    /// Always gives three points, warning levels 1 to 3. Value counts the records at that level and
    /// Value2 counts those already closed. A level with no records gives 0 and 0.
    /// </summary>
    public async Task<List<BlendStatItemDto>> GetHomeStatsAsync()
    {
        var records = await dbContext.Records.Where(r => r.State > 0).ToListAsync();
        return Enumerable.Range(1, 3)
            .Select(level => new BlendStatItemDto
            {
                Name = l["BlendRecordState_" + level],
                Value = records.Count(r => r.State == level),
                Value2 = records.Count(r => r.State == level && r.IsClosed)
            })
            .ToList();
    }

    private async Task<List<BlendStatItemDto>> SumLast30DaysAsync(Func<BlendRecord, decimal> value)
    {
        // Today minus 29 days, at midnight, so the window holds 30 days with today last.
        var firstDay = DateTime.Today.AddDays(-29);
        var byDay = (await dbContext.Records.Where(r => r.ProdTimE >= firstDay).ToListAsync()).ToLookup(r => r.ProdTimE.Date);
        // One point per day named "MM-dd". A day with no records sums to 0. Records after today
        // are loaded but fall outside the 30 days and are dropped.
        return Enumerable.Range(0, 30).Select(i => firstDay.AddDays(i))
            .Select(day => new BlendStatItemDto { Name = day.ToString("MM-dd"), Value = byDay[day].Sum(value) })
            .ToList();
    }

    /// <summary>
    /// Groups by name and sums value per group, keeping the caller's order of first appearance;
    /// Value2 stays 0.
    /// </summary>
    private static List<BlendStatItemDto> Sum<T>(IEnumerable<T> items, Func<T, string> name, Func<T, decimal> value) =>
        items.GroupBy(name).Select(g => new BlendStatItemDto { Name = g.Key, Value = g.Sum(value) }).ToList();
}
