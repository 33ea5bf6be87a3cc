/*
 * Adds this assembly as an MVC application part, so its controllers are found. It does this as a
 * pre-configure action, which the shared module runs on the builder it creates. The IfNotExists
 * check keeps a second add from duplicating the part.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Blend;

[DependsOn(typeof(BlendApplicationContractsModule))]
public class BlendHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(BlendHttpApiModule).Assembly);
        });
    }
}
