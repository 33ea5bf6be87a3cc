(function () {
    abp.widgets.BlendProdMeteWidget = function ($wrapper) {
        var init = function () {
            $.getJSON('/api/blend/records/prod-mete-stats', function (items) {
                echarts.init($wrapper.find('.my-chart')[0]).setOption({
                    tooltip: { trigger: 'axis' },
                    xAxis: { type: 'category', data: items.map(function (item) { return item.name; }) },
                    yAxis: { type: 'value' },
                    series: [{ type: 'line', data: items.map(function (item) { return item.value; }) }]
                });
            });
        };
        return { init: init };
    };
})();
