/*
 * Page model for the record list; it loads all records, newest first, on each GET.
 */
using Zalvotia.Ics.Blend.Records;
using Zalvotia.Ics.Blend.Records.Dtos;

namespace Zalvotia.Ics.Blend.Web.Pages.Blend.Records.BlendRecord;

public class IndexModel(IBlendRecordAppService blendRecordAppService) : BlendPageModel
{
    /// <summary>
    /// Null until OnGetAsync has run.
    /// </summary>
    public IReadOnlyList<BlendRecordDto> Records { get; private set; }

    public async Task OnGetAsync()
    {
        Records = (await blendRecordAppService.GetListAsync()).Items;
    }
}
