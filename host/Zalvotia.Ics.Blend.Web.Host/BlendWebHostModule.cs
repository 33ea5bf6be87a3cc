/*
 * Root module the host starts; DependsOn pulls in the web and application modules.
 */
using Volo.Abp.Modularity;
using Zalvotia.Ics.Blend.Web;

namespace Zalvotia.Ics.Blend.Web.Host;

[DependsOn(
    typeof(BlendWebModule),
    typeof(BlendApplicationModule)
    )]
public class BlendWebHostModule : AbpModule
{
}
