/*
 * Group form fields; editing adds the Id the create form lacks.
 */
namespace Zalvotia.Ics.Blend.Web.Pages.Blend.Clients.BlendClientGroup.ViewModels;

public class CreateBlendClientGroupViewModel
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class EditBlendClientGroupViewModel : CreateBlendClientGroupViewModel
{
    public Guid Id { get; set; }
}
