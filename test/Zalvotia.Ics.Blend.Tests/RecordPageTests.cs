/*
 * Renders the record detail modal and the records list for seeded records and checks the markup
 * text, squashed to single spaces so the checks don't depend on how Razor indents it.
 */
using System.Text.RegularExpressions;
using Zalvotia.Ics.Blend.Records;

namespace Zalvotia.Ics.Blend.Tests;

public class RecordPageTests
{
    /// <summary>
    /// Any run of whitespace, line breaks included, becomes one space.
    /// </summary>
    private static string Squash(string html) => Regex.Replace(html, @"\s+", " ");

    /// <summary>The cells of the detail table's row with this header; the details come in no set order.</summary>
    private static string Row(string html, string header) => Regex.Match(html, $"<th> {Regex.Escape(header)} </th>(.*?)</tr>").Groups[1].Value;

    [Fact]
    public async Task Detail_modal_shows_the_record_its_details_with_deviation_and_ratio_and_its_close_entry()
    {
        using var factory = new BlendWebFactory();
        var record = new BlendRecord
        {
            Id = Guid.NewGuid(), Code = "R001", ProjName = "滨江大桥", ProdTimE = new DateTime(2024, 3, 5, 10, 30, 0),
            ConsPos = "桥墩", BetLev = "C30", ProdMete = 12.5m, MixLast = 90, Cement = "P.O 42.5", Recipe = "PB-01", State = 2,
            Details =
            {
                new BlendDetail { Material = "水泥", PlanAmnt = 300, FactAmnt = 315, State = 2 },
                new BlendDetail { Material = "砂", PlanAmnt = 0, FactAmnt = 5, State = 0 },
            },
            Closes = { new BlendClose { ProblemReason = "称量偏差", TreatmentMethod = "校准秤", ProcessingResults = "已合格", CloseTime = new DateTime(2024, 3, 6), CloserName = "张工", Department = "质检部" } }
        };
        await factory.SeedAsync(record);

        var html = Squash(await factory.GetHtmlAsync($"/Blend/Records/BlendRecord/DetailModal?id={record.Id}"));

        Assert.Contains("<td colspan=\"3\"> 滨江大桥 </td>", html);
        Assert.Contains("<td> R001 </td> <th> 出料时间 </th> <td> 2024-03-05 10:30:00 </td>", html);
        Assert.Contains("<td> 桥墩 </td> <th> 强度等级 </th> <td> C30 </td>", html);
        Assert.Contains("<td> 12.5 </td> <th> 搅拌时长 </th> <td> 90 </td>", html);
        Assert.Contains("<td> 300.0 </td>", Row(html, "设定值"));
        // Cement plans 300 and uses 315, so its deviation is 315 − 300 = 15.0 and its rate is 15 /
        // 300 × 100 = 5.00; both cells carry the detail's state as their class.
        Assert.Contains("<td class=\"state-2\"> 15.0 </td>", Row(html, "偏差值"));
        // Sand's plan is 0, so its deviation is the full 5.0.
        Assert.Contains("<td class=\"state-0\"> 5.0 </td>", Row(html, "偏差值"));
        Assert.Contains("<td class=\"state-2\"> 5.00 </td>", Row(html, "偏差率(%)"));
        // With a plan of 0, the rate shows 0.
        Assert.Contains("<td class=\"state-0\"> 0 </td>", Row(html, "偏差率(%)"));
        // The close entry shows its result, its day and its department; the time of day is
        // dropped.
        Assert.Contains("<td> 已合格 </td> <th> 处理时间 </th> <td> 2024-03-06 </td>", html);
        Assert.Contains("<td> 张工 </td> <th> 所属部门 </th> <td> 质检部 </td>", html);
        // While a close entry is present, the unhandled note is not shown.
        Assert.DoesNotContain("未处理", html);
    }

    /// <summary>
    /// Without close entries, the modal shows a centered normal note for state 0 and an unhandled
    /// note for state 3, and has no handling section in either case.
    /// </summary>
    [Theory]
    [InlineData(0, "<p class=\"mt-3\" style=\"text-align:center;\"> 正常 </p>")]
    [InlineData(3, "<p class=\"mt-3\"> 未处理 </p>")]
    public async Task Detail_modal_without_close_entries_shows_normal_or_unhandled_by_state(int state, string expected)
    {
        using var factory = new BlendWebFactory();
        var record = new BlendRecord { Id = Guid.NewGuid(), Code = "R002", State = state };
        await factory.SeedAsync(record);

        var html = Squash(await factory.GetHtmlAsync($"/Blend/Records/BlendRecord/DetailModal?id={record.Id}"));

        Assert.Contains(expected, html);
        Assert.DoesNotContain("处理情况", html);
    }

    [Fact]
    public async Task Records_page_lists_newest_first_each_with_a_detail_button()
    {
        using var factory = new BlendWebFactory();
        var older = new BlendRecord { Id = Guid.NewGuid(), Code = "OLD", ProdTimE = new DateTime(2024, 3, 1) };
        var newer = new BlendRecord { Id = Guid.NewGuid(), Code = "NEW", ProdTimE = new DateTime(2024, 3, 2) };
        await factory.SeedAsync(older, newer);

        var html = await factory.GetHtmlAsync("/Blend/Records/BlendRecord");

        // Records are listed newest first by ProdTimE, so the later record's cell must come before
        // the earlier one's.
        Assert.True(html.IndexOf("<td>NEW</td>") < html.IndexOf("<td>OLD</td>"));
        Assert.Contains($"data-id=\"{older.Id}\"", html);
        Assert.Contains($"data-id=\"{newer.Id}\"", html);
        // Each row carries its record Id in data-id, and the page holds the modal URL that takes
        // the id.
        Assert.Contains("/Blend/Records/BlendRecord/DetailModal?id=", html);
    }
}
