(function () {
    // Per warning level: the records and the handled ones.
    abp.widgets.BlendHomeWidget = function ($wrapper) {
        var init = function () {
            var $chart = $wrapper.find('.my-chart');
            $.getJSON('/api/blend/records/home-stats', function (items) {
                echarts.init($chart[0]).setOption({
                    legend: {},
                    tooltip: { trigger: 'axis' },
                    xAxis: { type: 'category', data: items.map(function (item) { return item.name; }) },
                    yAxis: { type: 'value', minInterval: 1 },
                    series: [
                        { name: $chart.data('count-name'), type: 'bar', data: items.map(function (item) { return item.value; }) },
                        { name: $chart.data('closed-name'), type: 'bar', data: items.map(function (item) { return item.value2; }) }
                    ]
                });
            });
        };
        return { init: init };
    };
})();
