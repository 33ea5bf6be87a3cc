// Stand-in for ABP's widget system and bundling (Volo.Abp.AspNetCore.Mvc.UI.Widgets / .Bundling), which no
// registry serves: a widget's output is wrapped in an element naming it, and the layout places the script and
// style files of the page's widgets (and of their ScriptTypes) once each.
using System.Reflection;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    /// <summary>
    /// ABP's WidgetAttribute also takes StyleTypes, a RefreshUrl and required policies; this one
    /// has only these four properties, so style contributors cannot be named.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public bool AutoInitialize { get; set; }
        public Type[] ScriptTypes { get; set; } = [];
        public string[] ScriptFiles { get; set; } = [];
        public string[] StyleFiles { get; set; } = [];
    }

    /// <summary>The widgets rendered during one request, in order.</summary>
    public class PageWidgetManager : IScopedDependency
    {
        private readonly List<WidgetAttribute> _widgets = new();

        public void Add(WidgetAttribute widget) => _widgets.Add(widget);

        public IEnumerable<string> StyleFiles => _widgets.SelectMany(w => w.StyleFiles).Distinct();

        /// <summary>
        /// Each contributor is made with Activator and its DependsOn contributors are not added,
        /// unlike ABP bundling, which adds a contributor's dependencies before it.
        /// </summary>
        public IEnumerable<string> ScriptFiles => _widgets.SelectMany(w => w.ScriptTypes).Distinct()
            .SelectMany(type =>
            {
                var context = new BundleConfigurationContext();
                ((BundleContributor)Activator.CreateInstance(type)).ConfigureBundle(context);
                return context.Files;
            })
            .Concat(_widgets.SelectMany(w => w.ScriptFiles)).Distinct();
    }

    public class WidgetViewComponentHelper(DefaultViewComponentHelper inner, IViewComponentSelector selector) : IViewComponentHelper, IViewContextAware
    {
        private ViewContext _viewContext;

        public void Contextualize(ViewContext viewContext)
        {
            _viewContext = viewContext;
            inner.Contextualize(viewContext);
        }

        public Task<IHtmlContent> InvokeAsync(string name, object arguments) =>
            InvokeAsync(selector.SelectComponent(name).TypeInfo.AsType(), arguments);

        public async Task<IHtmlContent> InvokeAsync(Type componentType, object arguments)
        {
            var content = await inner.InvokeAsync(componentType, arguments);
            var widget = componentType.GetCustomAttribute<WidgetAttribute>();
            if (widget == null)
            {
                return content;
            }
            _viewContext.HttpContext.RequestServices.GetRequiredService<PageWidgetManager>().Add(widget);
            var name = componentType.Name.Replace("ViewComponent", "");
            var autoInit = widget.AutoInitialize ? " data-widget-auto-init=\"true\"" : "";
            return new HtmlContentBuilder()
                .AppendHtml($"<div class=\"abp-widget-wrapper\" data-widget-name=\"{name}\"{autoInit}>")
                .AppendHtml(content)
                .AppendHtml("</div>");
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling
{
    public class BundleConfigurationContext
    {
        public List<string> Files { get; } = new();
    }

    /// <summary>
    /// ABP's BundleContributor has virtual PreConfigureBundle, ConfigureBundle and
    /// PostConfigureBundle with empty defaults; here only an abstract ConfigureBundle exists.
    /// </summary>
    public abstract class BundleContributor
    {
        public abstract void ConfigureBundle(BundleConfigurationContext context);
    }

    /// <summary>
    /// Unlike ABP's abp-style, which goes through bundling, this writes a plain stylesheet link to
    /// Src as given.
    /// </summary>
    [HtmlTargetElement("abp-style", TagStructure = TagStructure.WithoutEndTag)]
    public class AbpStyleTagHelper : TagHelper
    {
        public string Src { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "link";
            output.TagMode = TagMode.SelfClosing;
            output.Attributes.SetAttribute("rel", "stylesheet");
            output.Attributes.SetAttribute("href", Src);
        }
    }
}
