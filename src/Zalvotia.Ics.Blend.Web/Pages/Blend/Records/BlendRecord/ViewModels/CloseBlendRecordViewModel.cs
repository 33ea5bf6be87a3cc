/*
 * Form model for closing a Blend record. It is mapped from BlendRecordDto to fill the form and to
 * CloseBlendRecordDto on submit. Display names are localization keys, and the length limits bound
 * the text fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Blend.Web.Pages.Blend.Records.BlendRecord.ViewModels;

public class CloseBlendRecordViewModel
{
    [Display(Name = "IsClosed")]
    [Required]
    public bool IsClosed { get; set; }
    [Display(Name = "CloseTime")]
    [Required]
    [DataType(DataType.Date)]
    public DateTime CloseTime { get; set; }
    [Display(Name = "CloserId")]
    [Required]
    [DynamicFormIgnore]
    public Guid CloserId { get; set; }
    [Display(Name = "CloserName")]
    [Required]
    [MaxLength(64)]
    public string CloserName { get; set; }
    [Display(Name = "ProblemReason")]
    [Required]
    [MaxLength(2048)]
    public string ProblemReason { get; set; }
    [Display(Name = "TreatmentMethod")]
    [Required]
    [MaxLength(2048)]
    public string TreatmentMethod { get; set; }
    [Display(Name = "ProcessingResults")]
    [Required]
    [MaxLength(2048)]
    public string ProcessingResults { get; set; }
}
