/*
 * Form fields for a client; GroupId may stay null.
 */
namespace Zalvotia.Ics.Blend.Web.Pages.Blend.Clients.BlendClient.ViewModels;

public class CreateEditBlendClientViewModel
{
    public string Name { get; set; }
    public Guid? GroupId { get; set; }
}
