// Stand-in for Volo.Abp.AutoMapper and Volo.Abp.ObjectMapping, which no registry serves; the mapping itself
// is done by AutoMapper 14 from NuGet.
using System.Reflection;
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);
    }

    public interface IObjectMapper<TContext> : IObjectMapper;
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<(Assembly Assembly, bool Validate)> Assemblies { get; } = new();

        public void AddMaps<TModule>(bool validate = false) => Assemblies.Add((typeof(TModule).Assembly, validate));
    }

    /// <summary>Builds one mapper from every added assembly's profiles; validated profiles stop the start when invalid.</summary>
    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IMapper>(serviceProvider =>
            {
                var options = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
                var configuration = new MapperConfiguration(cfg => cfg.AddMaps(options.Assemblies.Select(a => a.Assembly)));
                foreach (var profile in options.Assemblies.Where(a => a.Validate).SelectMany(a => a.Assembly.GetTypes())
                             .Where(type => typeof(Profile).IsAssignableFrom(type)))
                {
                    configuration.Internal().AssertConfigurationIsValid(profile.FullName);
                }
                return configuration.CreateMapper();
            });
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetRequiredService<IMapper>();
        }
    }

    public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
    {
        /// <summary>
        /// Every call goes straight to AutoMapper. ABP's object mapper first returns default for a
        /// null source and tries a specific IObjectMapper&lt;TSource, TDestination&gt; service;
        /// this stub does neither.
        /// </summary>
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }
}
