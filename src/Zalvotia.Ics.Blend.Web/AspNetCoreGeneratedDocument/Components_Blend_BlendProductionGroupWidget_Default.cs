/*
 * Renders a home-page card for production groups: an eui-home-card styled "height:" plus
 * Model.Height, a header titled from BlendResource and linked to the record list, and a body
 * holding one abp-row of four abp-columns. Each column shows a localized heading over the output
 * of one view component, in the order BlendClientWidget, BlendMaterialTypeWidget,
 * BlendBetLevWidget, BlendRecordStateWidget, each invoked with Model.RowHeight as its Height. Tags
 * are opened by ScopeManager.Begin and written and closed by WriteTagHelperOutputAsync. A nested
 * tag is opened inside its parent's content delegate, so it runs and writes into the parent's
 * buffer only while the parent's content is produced.
 */
#pragma warning disable 1591

[assembly: Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Components_Blend_BlendProductionGroupWidget_Default), "mvc.1.0.view", "/Components/Blend/BlendProductionGroupWidget/Default.cshtml")]

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Zalvotia.Ics.Blend.Localization;
    using Zalvotia.Ics.Blend.Web.Components.Blend.BlendProductionGroupWidget;
    using Zalvotia.Ics.Theme.Home.TagHelpers;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Grid;

    [RazorSourceChecksum("Sha256", "c4979053886a941da1899840d6d6f39038dd0b26384a38fbb8dde643c62adacb", "/Components/Blend/BlendProductionGroupWidget/Default.cshtml")]
    [RazorSourceChecksum("Sha256", "444fcfe43ce76f26d767c185f922ac00c0b5e021bd79d9f5115812a47c001174", "/Components/Blend/_ViewImports.cshtml")]
    [RazorCompiledItemMetadata("Identifier", "/Components/Blend/BlendProductionGroupWidget/Default.cshtml")]
    [CreateNewOnMetadataUpdate]
    internal sealed class Components_Blend_BlendProductionGroupWidget_Default : RazorPage<BlendProductionGroupWidgetViewModel>
    {
        /// <summary>
        /// Shared by every render; set on the header helper's MoreUrl and also recorded on the
        /// context, so the attribute list matches what the helper was given.
        /// </summary>
        private static readonly TagHelperAttribute MoreUrlAttribute = new TagHelperAttribute("more-url", "/Blend/Records/BlendRecord", HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Added as a plain HTML attribute rather than a helper property, so class="g-3" passes
        /// through to the row's output; HtmlString keeps it from being encoded again.
        /// </summary>
        private static readonly TagHelperAttribute RowClassAttribute = new TagHelperAttribute("class", new HtmlString("g-3"), HtmlAttributeValueStyle.DoubleQuotes);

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
        private AbpRowTagHelper _rowTagHelper;
        /// <summary>
        /// Replaced by each WriteWidgetColumnAsync call and used only between its creation and that
        /// column's write.
        /// </summary>
        private AbpColumnTagHelper _columnTagHelper;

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
        public IHtmlHelper<BlendProductionGroupWidgetViewModel> Html { get; private set; }

        /// <summary>
        /// Made on first use and bound to the page's writing-scope methods, so each tag's child
        /// content is captured in its own buffer.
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
            // Runs only when the card is written at the end of the method, after its helper and
            // style below are set; the header and body are opened inside it.
            _executionContext = ScopeManager.Begin("eui-home-card", TagMode.StartTagAndEndTag, "c4979053886a941da1899840d6d6f39038dd0b26384a38fbb8dde643c62adacb5493", async () =>
            {
                WriteLiteral("\r\n    ");
                _executionContext = ScopeManager.Begin("eui-home-card-header", TagMode.StartTagAndEndTag, "c4979053886a941da1899840d6d6f39038dd0b26384a38fbb8dde643c62adacb5788", () => Task.CompletedTask);
                _cardHeaderTagHelper = CreateTagHelper<EuiHomeCardHeaderTagHelper>();
                _executionContext.Add(_cardHeaderTagHelper);
                // The localized text goes unencoded into a capture buffer and is read back as a
                // string, used both as Title and as the recorded title attribute.
                BeginWriteTagHelperAttribute();
                WriteLiteral(L["BlendProductionGroupWidget"].Value);
                _stringValueBuffer = EndWriteTagHelperAttribute();
                _cardHeaderTagHelper.Title = _stringValueBuffer;
                _executionContext.AddTagHelperAttribute("title", _cardHeaderTagHelper.Title, HtmlAttributeValueStyle.DoubleQuotes);
                _cardHeaderTagHelper.MoreUrl = (string)MoreUrlAttribute.Value;
                _executionContext.AddTagHelperAttribute(MoreUrlAttribute);
                await WriteTagHelperOutputAsync();

                WriteLiteral("\r\n    ");
                // The body's delegate opens the row, and the row's delegate writes the four
                // columns; each level runs only when its parent is being written.
                _executionContext = ScopeManager.Begin("eui-home-card-body", TagMode.StartTagAndEndTag, "c4979053886a941da1899840d6d6f39038dd0b26384a38fbb8dde643c62adacb7815", async () =>
                {
                    WriteLiteral("\r\n        ");
                    _executionContext = ScopeManager.Begin("abp-row", TagMode.StartTagAndEndTag, "c4979053886a941da1899840d6d6f39038dd0b26384a38fbb8dde643c62adacb8127", async () =>
                    {
                        WriteLiteral("\r\n            ");
                        // Each call takes a scope id, the BlendResource key for the column heading
                        // and the view component type to render there.
                        await WriteWidgetColumnAsync("c4979053886a941da1899840d6d6f39038dd0b26384a38fbb8dde643c62adacb8440", "BlendClientWidget",
                            typeof(Zalvotia.Ics.Blend.Web.Components.Blend.BlendClientWidget.BlendClientWidgetViewComponent));
                        WriteLiteral("\r\n            ");
                        await WriteWidgetColumnAsync("c4979053886a941da1899840d6d6f39038dd0b26384a38fbb8dde643c62adacb10653", "BlendMaterialTypeWidget",
                            typeof(Zalvotia.Ics.Blend.Web.Components.Blend.BlendMaterialTypeWidget.BlendMaterialTypeWidgetViewComponent));
                        WriteLiteral("\r\n            ");
                        await WriteWidgetColumnAsync("c4979053886a941da1899840d6d6f39038dd0b26384a38fbb8dde643c62adacb12885", "BlendBetLevWidget",
                            typeof(Zalvotia.Ics.Blend.Web.Components.Blend.BlendBetLevWidget.BlendBetLevWidgetViewComponent));
                        WriteLiteral("\r\n            ");
                        await WriteWidgetColumnAsync("c4979053886a941da1899840d6d6f39038dd0b26384a38fbb8dde643c62adacb15099", "BlendRecordStateWidget",
                            typeof(Zalvotia.Ics.Blend.Web.Components.Blend.BlendRecordStateWidget.BlendRecordStateWidgetViewComponent));
                        WriteLiteral("\r\n        ");
                    });
                    _rowTagHelper = CreateTagHelper<AbpRowTagHelper>();
                    _executionContext.Add(_rowTagHelper);
                    _executionContext.AddHtmlAttribute(RowClassAttribute);
                    await WriteTagHelperOutputAsync();
                    WriteLiteral("\r\n    ");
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
            AddHtmlAttributeValue("", 260, "height:", 260, 7, true);
            AddHtmlAttributeValue("", 267, Model.Height, 267, 13, false);
            EndAddHtmlAttributeValues(_executionContext);
            await WriteTagHelperOutputAsync();
        }

        /// <summary>
        /// Opens one abp-column and writes it at once; its delegate, which captures titleKey and
        /// viewComponentType, runs during that write, so the heading and widget land in the
        /// column's buffer and the column in the row's.
        /// </summary>
        private async Task WriteWidgetColumnAsync(string uniqueId, string titleKey, Type viewComponentType)
        {
            _executionContext = ScopeManager.Begin("abp-column", TagMode.StartTagAndEndTag, uniqueId, async () =>
            {
                WriteLiteral("\r\n                <div class=\"my-item\">\r\n                    <h5>\r\n                        ");
                // L[titleKey] is a LocalizedHtmlString, so it is written as HTML content rather
                // than as an encoded string.
                Write(L[titleKey]);
                WriteLiteral("\r\n                    </h5>\r\n                    ");
                // The anonymous object's Height property is bound by name to the view component's
                // Invoke parameter; the await finishes the component before its output is written.
                IHtmlContent widget = await Component.InvokeAsync(viewComponentType, new { Height = Model.RowHeight });
                Write(widget);
                WriteLiteral("\r\n                </div>\r\n            ");
            });
            _columnTagHelper = CreateTagHelper<AbpColumnTagHelper>();
            _executionContext.Add(_columnTagHelper);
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
