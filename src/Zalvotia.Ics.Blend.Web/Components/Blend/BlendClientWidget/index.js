(function () {
    abp.widgets.BlendClientWidget = function ($wrapper) {
        var init = function () {
            $.getJSON('/api/blend/records/client-stats', function (items) {
                echarts.init($wrapper.find('.my-chart')[0]).setOption({
                    tooltip: { trigger: 'item' },
                    series: [{ type: 'pie', radius: ['35%', '60%'], data: items }]
                });
            });
        };
        return { init: init };
    };
})();
