using System.Net;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.Blend.Tests;

/// <summary>The host on its own SQLite file, with the given settings.</summary>
public class BlendWebFactory(params (string Key, string Value)[] settings) : WebApplicationFactory<Program>
{
    private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), $"blend-test-{Guid.NewGuid():N}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Blend", $"Data Source={_databaseFile}");
        foreach (var (key, value) in settings)
        {
            builder.UseSetting(key, value);
        }
    }

    public async Task SeedAsync(params object[] entities)
    {
        using var scope = Services.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<BlendDbContext>();
        dbContext.AddRange(entities);
        await dbContext.SaveChangesAsync();
    }

    /// <summary>The page's HTML with entities decoded, so Chinese texts can be compared as written.</summary>
    public async Task<string> GetHtmlAsync(string url) => WebUtility.HtmlDecode(await CreateClient().GetStringAsync(url));
}
