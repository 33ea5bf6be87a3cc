/*
 * Renders a home-page card for production volume: an eui-home-card styled "height:" plus
 * Model.Height, a header titled from BlendResource and linked to the record list, and a body
 * holding an empty div.my-chart. Each tag is opened by ScopeManager.Begin, given its helpers and
 * attributes, then written and closed by WriteTagHelperOutputAsync. Child tags are opened inside
 * the parent's content delegate, so they run and write into the parent's buffer only when the
 * parent's content is produced.
 */
#pragma warning disable 1591

[assembly: Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Components_Blend_BlendProdMeteWidget_Default), "mvc.1.0.view", "/Components/Blend/BlendProdMeteWidget/Default.cshtml")]

namespace AspNetCoreGeneratedDocument
{
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Zalvotia.Ics.Blend.Localization;
    using Zalvotia.Ics.Blend.Web.Components.Blend.BlendProdMeteWidget;
    using Zalvotia.Ics.Theme.Home.TagHelpers;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [RazorSourceChecksum("Sha256", "39d2bb6127e17be295f4718d4c4e95a79310cd1ff1436f47db8a1f069deffd5e", "/Components/Blend/BlendProdMeteWidget/Default.cshtml")]
    [RazorSourceChecksum("Sha256", "444fcfe43ce76f26d767c185f922ac00c0b5e021bd79d9f5115812a47c001174", "/Components/Blend/_ViewImports.cshtml")]
    [RazorCompiledItemMetadata("Identifier", "/Components/Blend/BlendProdMeteWidget/Default.cshtml")]
    [CreateNewOnMetadataUpdate]
    internal sealed class Components_Blend_BlendProdMeteWidget_Default : RazorPage<BlendProdMeteWidgetViewModel>
    {
        /// <summary>
        /// Shared by every render; its value is set on the header helper's MoreUrl and also
        /// recorded on the context, so the tag's attribute list matches what the helper was given.
        /// </summary>
        private static readonly TagHelperAttribute MoreUrlAttribute = new TagHelperAttribute("more-url", "/Blend/Records/BlendRecord", HtmlAttributeValueStyle.DoubleQuotes);

        private readonly TagHelperRunner _tagHelperRunner = new TagHelperRunner();
        /// <summary>
        /// The innermost open tag: Begin replaces it and ScopeManager.End restores the enclosing
        /// one, so each Begin needs exactly one WriteTagHelperOutputAsync before the outer tag is
        /// touched again.
        /// </summary>
        private TagHelperExecutionContext _executionContext;
        private string _stringValueBuffer;
        private TagHelperScopeManager _scopeManager;
        private EuiHomeCardTagHelper _cardTagHelper;
        private EuiHomeCardHeaderTagHelper _cardHeaderTagHelper;
        private EuiHomeCardBodyTagHelper _cardBodyTagHelper;

        [RazorInject]
        public IHtmlLocalizer<BlendResource> L { get; private set; }

        [RazorInject]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }

        [RazorInject]
        public IUrlHelper Url { get; private set; }

        [RazorInject]
        public IViewComponentHelper Component { get; private set; }

        [RazorInject]
        public IJsonHelper Json { get; private set; }

        [RazorInject]
        public IHtmlHelper<BlendProdMeteWidgetViewModel> Html { get; private set; }

        /// <summary>
        /// Made on first use and bound to the page's writing-scope methods, so each tag's child
        /// content is captured in its own buffer rather than going to the page output.
        /// </summary>
        private TagHelperScopeManager ScopeManager
        {
            get
            {
                if (_scopeManager == null)
                {
                    _scopeManager = new TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return _scopeManager;
            }
        }

        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // This delegate does not run at Begin; it runs when the card is written at the end of
            // the method, after the card's helper and style below are set.
            _executionContext = ScopeManager.Begin("eui-home-card", TagMode.StartTagAndEndTag, "39d2bb6127e17be295f4718d4c4e95a79310cd1ff1436f47db8a1f069deffd5e4734", async () =>
            {
                WriteLiteral("\r\n    ");
                _executionContext = ScopeManager.Begin("eui-home-card-header", TagMode.StartTagAndEndTag, "39d2bb6127e17be295f4718d4c4e95a79310cd1ff1436f47db8a1f069deffd5e5029", () => Task.CompletedTask);
                _cardHeaderTagHelper = CreateTagHelper<EuiHomeCardHeaderTagHelper>();
                _executionContext.Add(_cardHeaderTagHelper);
                // The localized text goes unencoded into a capture buffer and is read back as a
                // string, which is used both as Title and as the recorded title attribute.
                BeginWriteTagHelperAttribute();
                WriteLiteral(L["BlendProdMeteWidget"].Value);
                _stringValueBuffer = EndWriteTagHelperAttribute();
                _cardHeaderTagHelper.Title = _stringValueBuffer;
                _executionContext.AddTagHelperAttribute("title", _cardHeaderTagHelper.Title, HtmlAttributeValueStyle.DoubleQuotes);
                _cardHeaderTagHelper.MoreUrl = (string)MoreUrlAttribute.Value;
                _executionContext.AddTagHelperAttribute(MoreUrlAttribute);
                await WriteTagHelperOutputAsync();

                WriteLiteral("\r\n    ");
                _executionContext = ScopeManager.Begin("eui-home-card-body", TagMode.StartTagAndEndTag, "39d2bb6127e17be295f4718d4c4e95a79310cd1ff1436f47db8a1f069deffd5e7042", () =>
                {
                    WriteLiteral("\r\n        <div class=\"my-chart\">\r\n        </div>\r\n    ");
                    return Task.CompletedTask;
                });
                _cardBodyTagHelper = CreateTagHelper<EuiHomeCardBodyTagHelper>();
                _executionContext.Add(_cardBodyTagHelper);
                await WriteTagHelperOutputAsync();
                WriteLiteral("\r\n");
            });
            _cardTagHelper = CreateTagHelper<EuiHomeCardTagHelper>();
            _executionContext.Add(_cardTagHelper);
            // The style joins the literal "height:" with Model.Height, which is HTML-encoded: a
            // Height rendering as 300px gives style="height:300px".
            BeginAddHtmlAttributeValues(_executionContext, "style", 2, HtmlAttributeValueStyle.DoubleQuotes);
            AddHtmlAttributeValue("", 246, "height:", 246, 7, true);
            AddHtmlAttributeValue("", 253, Model.Height, 253, 13, false);
            EndAddHtmlAttributeValues(_executionContext);
            await WriteTagHelperOutputAsync();
        }

        /// <summary>
        /// Runs the helpers of the current context; if none replaced the content, runs the tag's
        /// content delegate to fill it; then writes the output to the current writer (the parent's
        /// buffer when nested) and pops the scope.
        /// </summary>
        private async Task WriteTagHelperOutputAsync()
        {
            await _tagHelperRunner.RunAsync(_executionContext);
            if (!_executionContext.Output.IsContentModified)
            {
                await _executionContext.SetOutputContentAsync();
            }
            Write(_executionContext.Output);
            _executionContext = ScopeManager.End();
        }
    }
}
#pragma warning restore 1591
