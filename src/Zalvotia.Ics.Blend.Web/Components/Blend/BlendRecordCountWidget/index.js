(function () {
    abp.widgets.BlendRecordCountWidget = function ($wrapper) {
        var init = function () {
            $.getJSON('/api/blend/records/record-count-stats', function (items) {
                echarts.init($wrapper.find('.my-chart')[0]).setOption({
                    tooltip: { trigger: 'axis' },
                    xAxis: { type: 'category', data: items.map(function (item) { return item.name; }) },
                    yAxis: { type: 'value', minInterval: 1 },
                    series: [{ type: 'bar', data: items.map(function (item) { return item.value; }) }]
                });
            });
        };
        return { init: init };
    };
})();
