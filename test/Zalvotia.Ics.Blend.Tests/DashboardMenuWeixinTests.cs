/*
 * Drives the app through the test factory to check what configuration changes: the WeixinMode flag
 * swaps the main menu, and the query string and a feature flag shape the dashboard stub. The
 * Weixin home requires signing in, and one client makes every request of that test.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace Zalvotia.Ics.Blend.Tests;

public class DashboardMenuWeixinTests
{
    [Theory]
    [InlineData("false", new[] { "href=\"/\">搅拌站首页</a>", "href=\"/Blend/Records/BlendRecord\">生产记录</a>" }, "/Weixin/Blend/Home")]
    [InlineData("true", new[] { "href=\"/Weixin/Blend/Home\">搅拌站</a>" }, "/Blend/Records/BlendRecord")]
    public async Task Main_menu_holds_the_normal_or_only_the_weixin_items(string weixinMode, string[] shown, string hidden)
    {
        using var factory = new BlendWebFactory(("BlendWeb:WeixinMode", weixinMode));

        // Only the first nav element is checked: the lazy .*? with Singleline spans lines but
        // stops at the first closing tag.
        var menu = Regex.Match(await factory.GetHtmlAsync("/Account/Login"), "<nav.*?</nav>", RegexOptions.Singleline).Value;

        Assert.All(shown, item => Assert.Contains(item, menu));
        Assert.DoesNotContain(hidden, menu);
    }

    [Fact]
    public async Task Dashboard_shows_the_enabled_widgets_with_their_defaults_or_the_query_string_values()
    {
        using var factory = new BlendWebFactory();

        var html = await factory.GetHtmlAsync("/Dashboard");
        // DashboardModel lets query values override ParamItem defaults by name, so height and
        // rowHeight replace the defaults.
        var overridden = await factory.GetHtmlAsync("/Dashboard?height=30rem&rowHeight=9rem");

        foreach (var name in new[] { "搅拌站预警处理", "搅拌站月度计划完成", "搅拌站生产方量", "搅拌站生产统计", "搅拌站生产记录数" })
        {
            Assert.Contains($"<h5 class=\"mt-3\">{name}</h5>", html);
        }
        // By default, three widgets have a height of 18rem and one of 20rem, and four have a row
        // height of 14rem; with the query, all 3 + 1 = 4 heights become 30rem and the four row
        // heights become 9rem.
        Assert.Equal(3, Regex.Matches(html, "height:18rem").Count);
        Assert.Single(Regex.Matches(html, "height:20rem"));
        Assert.Equal(4, Regex.Matches(html, "height:14rem").Count);
        Assert.Equal(4, Regex.Matches(overridden, "height:30rem").Count);
        Assert.Equal(4, Regex.Matches(overridden, "height:9rem").Count);
        // The monthly widget carries no auto-init attribute, and the page script starts such
        // widgets itself.
        Assert.Contains("<div class=\"abp-widget-wrapper\" data-widget-name=\"BlendMonthlyWidget\"><select", html);
        Assert.Contains("abp.initWidgets(':not([data-widget-auto-init])')", html);
    }

    [Fact]
    public async Task Dashboard_leaves_out_the_widgets_when_their_feature_is_off()
    {
        // DashboardModel keeps a widget only when the key Features: plus its FeatureName reads
        // true, so this key turns off every widget of the module.
        using var factory = new BlendWebFactory(("Features:Ics.Blend.EnableModule", "false"));

        var html = await factory.GetHtmlAsync("/Dashboard");

        Assert.DoesNotContain("<h5", html);
        Assert.DoesNotContain("data-widget-name", html);
    }

    [Fact]
    public async Task Weixin_home_sends_anonymous_visitors_to_sign_in_and_shows_after_signing_in()
    {
        using var factory = new BlendWebFactory();
        var client = factory.CreateClient();
        const string loginUrl = "/Account/Login?ReturnUrl=%2FWeixin%2FBlend%2FHome";

        var anonymous = await client.GetAsync("/Weixin/Blend/Home");
        var refused = await client.PostAsync(loginUrl, new FormUrlEncodedContent(new Dictionary<string, string> { ["UserName"] = "" }));
        var signedIn = await client.PostAsync(loginUrl, new FormUrlEncodedContent(new Dictionary<string, string> { ["UserName"] = "wang" }));

        Assert.Equal("/Account/Login", anonymous.RequestMessage.RequestUri.AbsolutePath);
        // The text is decoded first, so the check holds whether or not the page writes these
        // characters as entities.
        Assert.Contains("请输入用户名", WebUtility.HtmlDecode(await refused.Content.ReadAsStringAsync()));
        Assert.Equal("/Weixin/Blend/Home", signedIn.RequestMessage.RequestUri.AbsolutePath);
        var html = WebUtility.HtmlDecode(await signedIn.Content.ReadAsStringAsync());
        Assert.Contains("<h1 class=\"h4\">搅拌站</h1>", html);
        Assert.Equal(6, Regex.Matches(html, "<div class=\"abp-widget-wrapper\"").Count);
    }
}
