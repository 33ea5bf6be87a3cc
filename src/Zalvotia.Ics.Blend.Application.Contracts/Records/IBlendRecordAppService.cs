using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Blend.Records.Dtos;

namespace Zalvotia.Ics.Blend.Records;

public interface IBlendRecordAppService
{
    /// <summary>The record with its details, closes, receives and reminds.</summary>
    Task<BlendRecordFullDto> GetFullAsync(Guid id);

    /// <summary>All records, newest first.</summary>
    Task<ListResultDto<BlendRecordDto>> GetListAsync();

    /// <summary>Records per state, named by the localized state.</summary>
    Task<List<BlendStatItemDto>> GetStateStatsAsync();

    /// <summary>Records per client.</summary>
    Task<List<BlendStatItemDto>> GetClientStatsAsync();

    /// <summary>Sum of the details' fact amounts per material.</summary>
    Task<List<BlendStatItemDto>> GetMaterialTypeStatsAsync();

    /// <summary>Sum of the production volume per strength grade.</summary>
    Task<List<BlendStatItemDto>> GetBetLevStatsAsync();

    /// <summary>Sum of the production volume per day, last 30 days.</summary>
    Task<List<BlendStatItemDto>> GetProdMeteStatsAsync();

    /// <summary>Records per day, last 30 days.</summary>
    Task<List<BlendStatItemDto>> GetRecordCountStatsAsync();

    /// <summary>Per month: planned volume (Value) and produced volume (Value2) of one group, or of all when null or empty.</summary>
    Task<List<BlendStatItemDto>> GetMonthlyStatsAsync(Guid? groupId);

    /// <summary>Per warning level 1–3: records (Value) and handled records (Value2).</summary>
    Task<List<BlendStatItemDto>> GetHomeStatsAsync();
}
