// Stand-in for Volo.Abp.UI.Navigation, Volo.Abp.VirtualFileSystem, Volo.Abp.Ddd.Application.Contracts (Dtos)
// and Volo.Abp.Data, which no registry serves: the members this module calls.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.UI.Navigation
{
    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = new();
    }

    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public record MenuConfigurationContext(ApplicationMenu Menu, IServiceProvider ServiceProvider);

    public record ApplicationMenu(string Name)
    {
        public List<ApplicationMenuItem> Items { get; } = new();
    }

    public record ApplicationMenuItem(string Name, string DisplayName, string Url);

    public interface IMenuManager
    {
        Task<ApplicationMenu> GetAsync(string name);
    }

    public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : IMenuManager, ITransientDependency
    {
        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var menu = new ApplicationMenu(name);
            foreach (var contributor in options.Value.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(new MenuConfigurationContext(menu, serviceProvider));
            }
            return menu;
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public List<IFileProvider> FileSets { get; } = new();
    }

    public static class VirtualFileSetListExtensions
    {
        /// <summary>Files embedded in T's assembly, by their path below the assembly's root namespace.</summary>
        public static void AddEmbedded<T>(this List<IFileProvider> fileSets) =>
            fileSets.Add(new EmbeddedFileProvider(typeof(T).Assembly, typeof(T).Namespace));
    }
}

namespace Microsoft.AspNetCore.Builder
{
    public static class AbpVirtualFileSystemApplicationBuilderExtensions
    {
        public static IApplicationBuilder UseVirtualFiles(this IApplicationBuilder app) =>
            app.UseStaticFiles(new StaticFileOptions
            {
                FileProvider = new CompositeFileProvider(app.ApplicationServices.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets)
            });
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>
    {
        /// <summary>
        /// A null assigned to Items stays null in this stub, whereas ABP's ListResultDto gives an
        /// empty list when its items are null.
        /// </summary>
        public IReadOnlyList<T> Items { get; set; } = [];

        public ListResultDto()
        {
        }

        public ListResultDto(IReadOnlyList<T> items) => Items = items;
    }
}

namespace Volo.Abp.Data
{
    public interface IHasExtraProperties
    {
        Dictionary<string, object> ExtraProperties { get; }
    }

    public static class HasExtraPropertiesExtensions
    {
        /// <summary>
        /// This stub converts only with Convert.ChangeType and the current culture, so a Guid, enum
        /// or nullable target throws. ABP's GetProperty converts those types and uses the invariant
        /// culture.
        /// </summary>
        public static TProperty GetProperty<TProperty>(this IHasExtraProperties source, string name, TProperty defaultValue = default) =>
            source.ExtraProperties.TryGetValue(name, out var value) && value != null
                ? (TProperty)Convert.ChangeType(value, typeof(TProperty))
                : defaultValue;
    }
}
