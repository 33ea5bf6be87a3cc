(function () {
    // The four widgets inside start themselves; the group has no data of its own.
    abp.widgets.BlendProductionGroupWidget = function () {
        return { init: function () { } };
    };
})();
