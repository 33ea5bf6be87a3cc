/*
 * Registers the SQLite context and the module's object mapper. It adds the AutoMapper profiles of
 * this assembly with validation. At start it creates the database schema when none exists.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Blend;

[DependsOn(
    typeof(BlendApplicationContractsModule),
    typeof(AbpAutoMapperModule)
    )]
public class BlendApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The SQLite file is named by the "Blend" connection string.
        context.Services.AddDbContext<BlendDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Blend")));

        // Registers IObjectMapper<BlendApplicationModule>, which the app services take by
        // constructor.
        context.Services.AddAutoMapperObjectMapper<BlendApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // validate: true checks every profile of this assembly when the mapper is first built.
            options.AddMaps<BlendApplicationModule>(validate: true);
        });
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // AddDbContext registers the context per scope, so a scope is opened to resolve it outside
        // a request.
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the tables only when the database is absent; it does not alter an
        // existing schema to match changed entities.
        scope.ServiceProvider.GetRequiredService<BlendDbContext>().Database.EnsureCreated();
    }
}
