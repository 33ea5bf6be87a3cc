/*
 * Renders the home page and checks the title, the active menu link, four auto-init chart widgets
 * each with a 14rem chart height, and card headers whose more-links lead to the records page.
 */
namespace Zalvotia.Ics.Blend.Tests;

public class HomePageTests
{
    [Fact]
    public async Task Home_page_shows_the_cards_with_localized_titles_and_the_four_widgets_at_14rem()
    {
        using var factory = new BlendWebFactory();

        var html = await factory.GetHtmlAsync("/");

        Assert.Contains("<title>首页</title>", html);
        Assert.Contains("class=\"nav-link active\" href=\"/\">搅拌站首页</a>", html);
        Assert.Contains("经营概要产量统计分析", html);
        foreach (var widget in new[] { "BlendRecordStateWidget", "BlendClientWidget", "BlendMaterialTypeWidget", "BlendBetLevWidget" })
        {
            Assert.Contains($"data-widget-name=\"{widget}\" data-widget-auto-init=\"true\"><div class=\"my-chart\" style=\"height:14rem\">", html);
        }
        // The header stub writes the title text and then the link, so the two sit side by side.
        Assert.Contains("生产方量<a class=\"float-end\" href=\"/Blend/Records/BlendRecord\">更多</a>", html);
        Assert.Contains("生产记录数<a class=\"float-end\" href=\"/Blend/Records/BlendRecord\">更多</a>", html);
    }
}
