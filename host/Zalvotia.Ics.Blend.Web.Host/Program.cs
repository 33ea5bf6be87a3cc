/*
 * Builds the host from the module tree and runs module initialization on the built provider. It
 * then sets up the pipeline: npm packages under /libs, virtual files, routing, sign-in, Razor
 * pages and API controllers.
 */
using Microsoft.Extensions.FileProviders;
using Volo.Abp;
using Zalvotia.Ics.Blend.Web.Host;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<BlendWebHostModule>();

var app = builder.Build();
// Runs the modules' initialization hooks after Build and before Run, which creates the SQLite
// schema and builds the validated mapper.
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);

// jquery, bootstrap and echarts from npm (npm install in this folder).
var nodeModules = Path.Combine(app.Environment.ContentRootPath, "node_modules");
// Without an npm install the /libs path is simply not served, and the app still starts.
if (Directory.Exists(nodeModules))
{
    app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(nodeModules), RequestPath = "/libs" });
}
app.UseVirtualFiles();
app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();
app.MapRazorPages();
app.MapControllers();
app.Run();

public partial class Program;
