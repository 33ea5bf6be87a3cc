/*
 * Seeds groups, clients, monthly plans and production records, then checks each chart statistic of
 * IBlendRecordAppService against sums worked out by hand from that seed, and checks one endpoint
 * over HTTP for its JSON. A second test renders the home page to check that each widget is wrapped
 * once and each of its files is placed once; this relies on the Distinct calls in
 * PageWidgetManager.
 */
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Blend.Clients;
using Zalvotia.Ics.Blend.Plans;
using Zalvotia.Ics.Blend.Records;
using Zalvotia.Ics.Blend.Records.Dtos;

namespace Zalvotia.Ics.Blend.Tests;

public class ChartDataTests
{
    /// <summary>
    /// ToDictionary throws on a repeated name, so a duplicated label also fails the test, and xUnit
    /// compares the resulting dictionaries regardless of order.
    /// </summary>
    private static Dictionary<string, (decimal, decimal)> ByName(List<BlendStatItemDto> items) =>
        items.ToDictionary(item => item.Name, item => (item.Value, item.Value2));

    [Fact]
    public async Task Chart_data_is_computed_from_the_stored_records()
    {
        using var factory = new BlendWebFactory();
        var groupA = new BlendClientGroup { Id = Guid.NewGuid(), Name = "东区" };
        var groupB = new BlendClientGroup { Id = Guid.NewGuid(), Name = "西区" };
        var clientA = new BlendClient { Id = Guid.NewGuid(), Name = "中建三局", GroupId = groupA.Id };
        var clientB = new BlendClient { Id = Guid.NewGuid(), Name = "城投建设", GroupId = groupB.Id };
        var today = DateTime.Today;
        await factory.SeedAsync(groupA, groupB, clientA, clientB,
            new BlendMonthPlan { Id = Guid.NewGuid(), GroupId = groupA.Id, Monthly = new DateTime(2024, 3, 1), PlanMete = 80 },
            new BlendMonthPlan { Id = Guid.NewGuid(), GroupId = groupB.Id, Monthly = new DateTime(2024, 3, 1), PlanMete = 30 },
            new BlendMonthPlan { Id = Guid.NewGuid(), GroupId = groupB.Id, Monthly = new DateTime(2024, 1, 1), PlanMete = 10 },
            new BlendRecord
            {
                Id = Guid.NewGuid(), ClientId = clientA.Id, ProdTimE = today.AddHours(10), BetLev = "C30", ProdMete = 12.5m, State = 2, IsClosed = true,
                Details = { new BlendDetail { Material = "水泥", FactAmnt = 315 }, new BlendDetail { Material = "砂", FactAmnt = 5 } }
            },
            new BlendRecord { Id = Guid.NewGuid(), ClientId = clientA.Id, ProdTimE = today.AddDays(-1), BetLev = "C40", ProdMete = 8, State = 0 },
            new BlendRecord
            {
                Id = Guid.NewGuid(), ClientId = clientB.Id, ProdTimE = today.AddDays(-29), BetLev = "C30", ProdMete = 20, State = 1,
                Details = { new BlendDetail { Material = "水泥", FactAmnt = 210 } }
            },
            new BlendRecord { Id = Guid.NewGuid(), ClientId = clientA.Id, ProdTimE = new DateTime(2024, 3, 10), BetLev = "C40", ProdMete = 5, State = 2 });
        using var scope = factory.Services.CreateScope();
        var service = scope.ServiceProvider.GetRequiredService<IBlendRecordAppService>();

        Assert.Equal(["正常", "初级预警", "中级预警"], (await service.GetStateStatsAsync()).Select(i => i.Name));
        // The seeded states are 2, 0, 1 and 2, which gives counts of 1, 1 and 2 for states 0, 1
        // and 2.
        Assert.Equal([1m, 1m, 2m], (await service.GetStateStatsAsync()).Select(i => i.Value));
        // Client A has three records, counting the one outside the 30-day window, so these totals
        // span all records.
        Assert.Equal(new() { ["中建三局"] = (3m, 0m), ["城投建设"] = (1m, 0m) }, ByName(await service.GetClientStatsAsync()));
        // Cement adds 315 + 210 = 525 across the details of two records.
        Assert.Equal(new() { ["水泥"] = (525m, 0m), ["砂"] = (5m, 0m) }, ByName(await service.GetMaterialTypeStatsAsync()));
        // C30 is 12.5 + 20 = 32.5 and C40 is 8 + 5 = 13.
        Assert.Equal(new() { ["C30"] = (32.5m, 0m), ["C40"] = (13m, 0m) }, ByName(await service.GetBetLevStatsAsync()));

        // Last 30 days, today last: the record of 2024 and the days without records are left out of the sums.
        var prodMete = await service.GetProdMeteStatsAsync();
        Assert.Equal(30, prodMete.Count);
        // Entry 0 is the day 29 days back, holding client B's 20, and a time ten hours into today
        // still lands in today's entry.
        Assert.Equal((today.AddDays(-29).ToString("MM-dd"), 20m), (prodMete[0].Name, prodMete[0].Value));
        Assert.Equal((today.ToString("MM-dd"), 12.5m), (prodMete[29].Name, prodMete[29].Value));
        // The sum is 12.5 + 8 + 20 = 40.5, without the old record's 5.
        Assert.Equal(40.5m, prodMete.Sum(i => i.Value));
        Assert.Equal(3m, (await service.GetRecordCountStatsAsync()).Sum(i => i.Value));

        // Planned against produced per month; Guid.Empty (the dropdown's blank entry) means all groups.
        var allGroups = await service.GetMonthlyStatsAsync(Guid.Empty);
        Assert.Equal(("2024-01", 10m, 0m), (allGroups[0].Name, allGroups[0].Value, allGroups[0].Value2));
        // Both groups plan this month, so the plans add to 80 + 30 = 110, and client A's record of
        // 5 is the month's only production; Value is the plan and Value2 what was produced.
        Assert.Equal((110m, 5m), ByName(allGroups)["2024-03"]);
        Assert.Equal((80m, 5m), ByName(await service.GetMonthlyStatsAsync(groupA.Id))["2024-03"]);
        // Group B's client produced nothing in that month, so the group keeps only its plan.
        Assert.Equal((30m, 0m), ByName(await service.GetMonthlyStatsAsync(groupB.Id))["2024-03"]);

        // State 0 is left out, and the Value2 of 1 matches the single closed record, which has
        // state 2.
        Assert.Equal(new() { ["初级预警"] = (1m, 0m), ["中级预警"] = (2m, 1m), ["高级预警"] = (0m, 0m) }, ByName(await service.GetHomeStatsAsync()));

        // Going over HTTP also checks the camelCase JSON names.
        var json = await factory.CreateClient().GetStringAsync("/api/blend/records/bet-lev-stats");
        Assert.Contains("{\"name\":\"C30\",\"value\":32.5,\"value2\":0}", json);
    }

    [Fact]
    public async Task Home_page_wraps_each_widget_and_places_each_script_once()
    {
        using var factory = new BlendWebFactory();

        var html = await factory.GetHtmlAsync("/");

        foreach (var widget in new[] { "BlendRecordState", "BlendClient", "BlendMaterialType", "BlendBetLev", "BlendProdMete", "BlendRecordCount" })
        {
            Assert.Single(Regex.Matches(html, $"<div class=\"abp-widget-wrapper\" data-widget-name=\"{widget}Widget\" data-widget-auto-init=\"true\">"));
            Assert.Single(Regex.Matches(html, $"<script src=\"/Components/Blend/{widget}Widget/index.js\">"));
            Assert.Single(Regex.Matches(html, $"<link rel=\"stylesheet\" href=\"/Components/Blend/{widget}Widget/index.css\" />"));
        }
        // However many widgets list the ECharts contributor in ScriptTypes, the Distinct calls
        // keep it to one tag.
        Assert.Single(Regex.Matches(html, "<script src=\"/libs/echarts/dist/echarts.min.js\">"));
        Assert.Contains("abp.initWidgets('[data-widget-auto-init]')", html);
        // The served script must mention the same widget name that the wrapper carries.
        Assert.Contains("abp.widgets.BlendBetLevWidget", await factory.CreateClient().GetStringAsync("/Components/Blend/BlendBetLevWidget/index.js"));
    }
}
