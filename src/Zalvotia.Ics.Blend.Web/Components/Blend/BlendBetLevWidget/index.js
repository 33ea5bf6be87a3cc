(function () {
    abp.widgets.BlendBetLevWidget = function ($wrapper) {
        var init = function () {
            $.getJSON('/api/blend/records/bet-lev-stats', function (items) {
                echarts.init($wrapper.find('.my-chart')[0]).setOption({
                    tooltip: { trigger: 'axis' },
                    xAxis: { type: 'category', data: items.map(function (item) { return item.name; }) },
                    yAxis: { type: 'value' },
                    series: [{ type: 'bar', itemStyle: { color: '#91cc75' }, data: items.map(function (item) { return item.value; }) }]
                });
            });
        };
        return { init: init };
    };
})();
