(function () {
    // Planned against produced volume per month, for the group picked in the dropdown (blank: all groups).
    abp.widgets.BlendMonthlyWidget = function ($wrapper) {
        var $chart = $wrapper.find('.my-chart');
        var $group = $wrapper.find('select');
        var chart;

        var load = function () {
            $.getJSON('/api/blend/records/monthly-stats', { groupId: $group.val() }, function (items) {
                chart.setOption({
                    legend: {},
                    tooltip: { trigger: 'axis' },
                    xAxis: { type: 'category', data: items.map(function (item) { return item.name; }) },
                    yAxis: { type: 'value' },
                    series: [
                        { name: $chart.data('plan-name'), type: 'bar', data: items.map(function (item) { return item.value; }) },
                        { name: $chart.data('prod-name'), type: 'bar', data: items.map(function (item) { return item.value2; }) }
                    ]
                });
            });
        };

        var init = function () {
            chart = echarts.init($chart[0]);
            $group.on('change', load);
            load();
        };
        return { init: init };
    };
})();
