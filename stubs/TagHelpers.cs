// Stand-in for ABP's Bootstrap tag helpers (Volo.Abp.AspNetCore.Mvc.UI.Bootstrap), which no registry serves:
// the tags this module writes, rendered as plain Bootstrap 5 markup.
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers
{
    /// <summary>Renders the tag as a div carrying the given Bootstrap class, keeping the written attributes.</summary>
    public abstract class AbpDivTagHelper(string cssClass) : TagHelper
    {
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "div";
            output.AddClass(cssClass, HtmlEncoder.Default);
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Grid
{
    [HtmlTargetElement("abp-row")]
    public class AbpRowTagHelper() : AbpDivTagHelper("row");

    [HtmlTargetElement("abp-column")]
    public class AbpColumnTagHelper() : AbpDivTagHelper("col");
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    /// <summary>Keeps a property out of generated forms.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DynamicFormIgnoreAttribute : Attribute;
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal
{
    /// <summary>
    /// Only Default and ExtraLarge exist in this stub; ABP's AbpModalSize also has Small and Large.
    /// </summary>
    public enum AbpModalSize { Default, ExtraLarge }

    public enum AbpModalButtons { Cancel }

    [HtmlTargetElement("abp-modal")]
    public class AbpModalTagHelper : TagHelper
    {
        public AbpModalSize Size { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "div";
            output.Attributes.SetAttribute("class", "modal fade");
            output.Attributes.SetAttribute("tabindex", "-1");
            var size = Size == AbpModalSize.ExtraLarge ? " modal-xl" : "";
            output.PreContent.AppendHtml($"<div class=\"modal-dialog{size}\"><div class=\"modal-content\">");
            output.PostContent.AppendHtml("</div></div>");
        }
    }

    [HtmlTargetElement("abp-modal-header")]
    public class AbpModalHeaderTagHelper() : AbpDivTagHelper("modal-header")
    {
        public string Title { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);
            output.PreContent.AppendHtml("<h5 class=\"modal-title\">").Append(Title).AppendHtml("</h5>");
            output.PostContent.AppendHtml("<button type=\"button\" class=\"btn-close\" data-bs-dismiss=\"modal\"></button>");
        }
    }

    [HtmlTargetElement("abp-modal-body")]
    public class AbpModalBodyTagHelper() : AbpDivTagHelper("modal-body");

    [HtmlTargetElement("abp-modal-footer")]
    public class AbpModalFooterTagHelper() : AbpDivTagHelper("modal-footer")
    {
        public AbpModalButtons Buttons { get; set; }

        /// <summary>
        /// This stub ignores Buttons and always adds one cancel button with fixed text, unlike ABP,
        /// whose footer adds the buttons that its Buttons flags ask for, with localized text.
        /// </summary>
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);
            output.PostContent.AppendHtml("<button type=\"button\" class=\"btn btn-secondary\" data-bs-dismiss=\"modal\">取消</button>");
        }
    }
}
