(function () {
    abp.widgets.BlendRecordStateWidget = function ($wrapper) {
        var init = function () {
            $.getJSON('/api/blend/records/state-stats', function (items) {
                echarts.init($wrapper.find('.my-chart')[0]).setOption({
                    tooltip: { trigger: 'item' },
                    series: [{ type: 'pie', radius: '60%', data: items }]
                });
            });
        };
        return { init: init };
    };
})();
