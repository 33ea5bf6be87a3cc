/*
 * Maps between the Blend application DTOs and the Razor page view models for clients, client
 * groups, monthly plans and records. Most maps copy members by matching names; only the monthly
 * plan maps convert a member, turning the plan month between a DateTime and a "yyyy-MM" text
 * value.
 */
using System;
using Zalvotia.Ics.Blend.Clients.Dtos;
using Zalvotia.Ics.Blend.Plans.Dtos;
using Zalvotia.Ics.Blend.Records.Dtos;
using Zalvotia.Ics.Blend.Web.Pages.Blend.Clients.BlendClient.ViewModels;
using Zalvotia.Ics.Blend.Web.Pages.Blend.Clients.BlendClientGroup.ViewModels;
using Zalvotia.Ics.Blend.Web.Pages.Blend.Plans.BlendMonthPlan.ViewModels;
using Zalvotia.Ics.Blend.Web.Pages.Blend.Records.BlendRecord.ViewModels;
using AutoMapper;

namespace Zalvotia.Ics.Blend.Web;

public class BlendWebAutoMapperProfile : Profile
{
    public BlendWebAutoMapperProfile()
    {
        CreateMap<BlendClientDto, CreateEditBlendClientViewModel>();
        CreateMap<CreateEditBlendClientViewModel, CreateUpdateBlendClientDto>();


        // The DateTime month becomes text such as "YYYY-MM", so the day and time are dropped in
        // the edit form.
        CreateMap<BlendMonthPlanDto, EditBlendMonthPlanViewModel>()
           .ForMember(dest => dest.Monthly, opts => opts.MapFrom(src => src.Monthly.ToString("yyyy-MM")));
        // Appending "-01" turns the posted "YYYY-MM" text into the first day of that month before
        // it is parsed.
        CreateMap<CreateBlendMonthPlanViewModel, CreateBlendMonthPlanDto>()
          .ForMember(dest => dest.Monthly, opts => opts.MapFrom(src => Convert.ToDateTime(src.Monthly + "-01")));
      
        CreateMap<EditBlendMonthPlanViewModel, UpdateBlendMonthPlanDto>();

        CreateMap<BlendClientGroupDto, EditBlendClientGroupViewModel>();
        CreateMap<CreateBlendClientGroupViewModel, CreateBlendClientGroupDto>();
        CreateMap<EditBlendClientGroupViewModel, UpdateBlendClientGroupDto>();

        CreateMap<CloseBlendRecordViewModel, CloseBlendRecordDto>();
        CreateMap<BlendRecordDto, CloseBlendRecordViewModel>();
    }
}
