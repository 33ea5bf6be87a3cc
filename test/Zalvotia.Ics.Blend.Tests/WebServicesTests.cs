/*
 * Checks parts of the web module outside a full request: the object mappings between DTOs and view
 * models, the client page's group dropdown built from stored groups, and the localized display
 * names on the close form. The page test builds its page model by hand and hands it a service
 * scope through its HttpContext.
 */
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Blend.Clients;
using Zalvotia.Ics.Blend.Clients.Dtos;
using Zalvotia.Ics.Blend.Plans.Dtos;
using Zalvotia.Ics.Blend.Records.Dtos;
using Zalvotia.Ics.Blend.Web;
using Zalvotia.Ics.Blend.Web.Pages;
using Zalvotia.Ics.Blend.Web.Pages.Blend.Clients.BlendClient.ViewModels;
using Zalvotia.Ics.Blend.Web.Pages.Blend.Clients.BlendClientGroup.ViewModels;
using Zalvotia.Ics.Blend.Web.Pages.Blend.Plans.BlendMonthPlan.ViewModels;
using Zalvotia.Ics.Blend.Web.Pages.Blend.Records.BlendRecord.ViewModels;

namespace Zalvotia.Ics.Blend.Tests;

public class WebServicesTests
{
    /// <summary>Stands for the module's client pages.</summary>
    private class ClientPage : BlendClientPageModel;

    [Fact]
    public void Web_object_mapper_maps_plans_records_clients_and_groups()
    {
        using var factory = new BlendWebFactory();
        var mapper = factory.Services.GetRequiredService<IObjectMapper<BlendWebModule>>();

        // The plan month goes to the view model as year-month text and comes back as the first day
        // of that month. Text that isn't a month makes the mapping throw, and ThrowsAny also
        // accepts exceptions derived from AutoMapperMappingException.
        var edit = mapper.Map<BlendMonthPlanDto, EditBlendMonthPlanViewModel>(new BlendMonthPlanDto { Monthly = new DateTime(2024, 3, 1), PlanMete = 80 });
        Assert.Equal(("2024-03", 80m), (edit.Monthly, edit.PlanMete));
        Assert.Equal(new DateTime(2024, 3, 1), mapper.Map<CreateBlendMonthPlanViewModel, CreateBlendMonthPlanDto>(new() { Monthly = "2024-03" }).Monthly);
        Assert.ThrowsAny<AutoMapperMappingException>(() => mapper.Map<CreateBlendMonthPlanViewModel, CreateBlendMonthPlanDto>(new() { Monthly = "abc" }));

        var closerId = Guid.NewGuid();
        // The record's close fields survive the trip to the close form and then on to the close
        // DTO.
        var form = mapper.Map<BlendRecordDto, CloseBlendRecordViewModel>(new BlendRecordDto
        {
            Code = "R001", IsClosed = true, CloseTime = new DateTime(2024, 3, 6), CloserId = closerId, CloserName = "张工",
            ProblemReason = "称量偏差", TreatmentMethod = "校准秤", ProcessingResults = "已合格"
        });
        Assert.Equal((true, new DateTime(2024, 3, 6), closerId, "张工", "称量偏差", "校准秤", "已合格"),
            (form.IsClosed, form.CloseTime, form.CloserId, form.CloserName, form.ProblemReason, form.TreatmentMethod, form.ProcessingResults));
        var close = mapper.Map<CloseBlendRecordViewModel, CloseBlendRecordDto>(form);
        Assert.Equal((true, closerId, "张工", "已合格"), (close.IsClosed, close.CloserId, close.CloserName, close.ProcessingResults));

        var groupId = Guid.NewGuid();
        var client = mapper.Map<BlendClientDto, CreateEditBlendClientViewModel>(new() { Name = "中建三局", GroupId = groupId });
        Assert.Equal(("中建三局", groupId), (client.Name, client.GroupId));
        Assert.Equal(groupId, mapper.Map<CreateEditBlendClientViewModel, CreateUpdateBlendClientDto>(client).GroupId);
        var group = mapper.Map<BlendClientGroupDto, EditBlendClientGroupViewModel>(new() { Id = groupId, Code = "G01", Name = "东区", Remark = "r" });
        Assert.Equal((groupId, "G01", "东区", "r"), (group.Id, group.Code, group.Name, group.Remark));
        Assert.Equal("东区", mapper.Map<EditBlendClientGroupViewModel, UpdateBlendClientGroupDto>(group).Name);
        // group is an edit view model passed as the create view model, so this compiles only while
        // the edit type can stand in for the create type.
        Assert.Equal("G01", mapper.Map<CreateBlendClientGroupViewModel, CreateBlendClientGroupDto>(group).Code);
    }

    [Fact]
    public async Task Client_page_group_list_starts_blank_then_holds_each_stored_group()
    {
        using var factory = new BlendWebFactory();
        var east = new BlendClientGroup { Id = Guid.NewGuid(), Code = "G01", Name = "东区" };
        var west = new BlendClientGroup { Id = Guid.NewGuid(), Code = "G02", Name = "西区" };
        // West is seeded before east, yet east comes first, so the list is sorted rather than kept
        // in insertion order; sorting by either Code or Name puts east first.
        await factory.SeedAsync(west, east);
        using var scope = factory.Services.CreateScope();
        // Any service the page asks of its HttpContext comes from this scope.
        var page = new ClientPage { PageContext = new PageContext { HttpContext = new DefaultHttpContext { RequestServices = scope.ServiceProvider } } };

        await page.InitAsync();

        // A blank item leads, then one item per group with its Name as the text and its Id as the
        // value.
        Assert.Equal([("", ""), ("东区", east.Id.ToString()), ("西区", west.Id.ToString())], page.GroupList.Select(item => (item.Text, item.Value)));
    }

    [Fact]
    public void Close_form_display_names_come_from_the_blend_resource()
    {
        using var factory = new BlendWebFactory();
        var metadata = factory.Services.GetRequiredService<IModelMetadataProvider>();

        // Display names come through MVC's metadata provider, the same way a form label gets them.
        string DisplayName(string property) => metadata.GetMetadataForProperty(typeof(CloseBlendRecordViewModel), property).DisplayName;

        Assert.Equal(["已处理", "处理时间", "处理人", "问题原因", "处理方法", "处理结果"],
            new[] { "IsClosed", "CloseTime", "CloserName", "ProblemReason", "TreatmentMethod", "ProcessingResults" }.Select(DisplayName));
    }
}
