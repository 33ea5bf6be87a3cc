/*
 * Builds a detail modal for one blend record: OnGetAsync fetches the full record from the app
 * service once and copies its child collections and the caller-supplied permission and display
 * values into properties the Razor view reads.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

using Zalvotia.Ics.Blend.Web.Pages.Blend.Records.BlendRecord;

using Zalvotia.Ics.Blend.Web;
using Zalvotia.Ics.Blend.Localization;
using Volo.Abp.Application.Dtos;
using System.Threading.Tasks;
using Zalvotia.Ics.Blend.Records;
using Zalvotia.Ics.Blend.Records.Dtos;
namespace Zalvotia.Ics.Blend.Web.Pages.Blend.Records.BlendRecord
{
    public class DetailModalModel : BlendPageModel
    {
        private readonly IBlendRecordAppService _blendRecordAppService;

        public DetailModalModel(IBlendRecordAppService blendRecordAppService)
        {
            _blendRecordAppService = blendRecordAppService;
        }

        public BlendRecordFullDto Record { get; set; }

        public List<BlendDetailDto> Details { get; set; }

        public List<BlendCloseDto> Closes { get; set; }

        public IReadOnlyList<BlendReceiveDto> Receives { get; set; }

        public IReadOnlyList<BlendRemindDto> Reminds { get; set; }

        public string PermissionSource { get; set; }

        public string EntityDisplayName { get; set; }

        public string PermissionName { get; set; }

        public async Task OnGetAsync(Guid id, string P_Source, string DisplayName)
        {
            Record = await _blendRecordAppService.GetFullAsync(id);

            // These assignments copy references only, so Details and the rest point at the same
            // collections held by Record.
            Details = Record.Details;
            Closes = Record.Closes;
            Receives = Record.Receives;
            Reminds = Record.Reminds;
            // P_Source and DisplayName are bound from the request by parameter name and stored
            // unchanged, so they are null when the request omits them.
            PermissionSource= P_Source;
            EntityDisplayName = DisplayName; 
            // Always the records default permission, whatever P_Source holds.
            PermissionName = BlendPermissions.Records.Default;
        }
    }
}
