/* Stand-in for jQuery Tools, not the library itself: only what the image rotator web part calls,
   $(tabs).tabs(panes, {effect, fadeOutSpeed, rotate}).slideshow({interval}) and $(tabs).data("slideshow").play().
   The build puts jQuery (Debian's libjs-jquery) before it in site/Common/js/jquery.tools.min.js. */
(function ($) {
    // How the shown pane gives way to the next one, by the effect's name.
    var effects = {
        "default": function (from, to) { from.hide(); to.show(); },
        fade: function (from, to, conf) { from.fadeOut(conf.fadeOutSpeed); to.fadeIn(conf.fadeInSpeed); },
        slide: function (from, to, conf) { from.slideUp(conf.fadeOutSpeed); to.slideDown(conf.fadeInSpeed); },
        horizontal: function (from, to, conf) { from.animate({ width: "hide" }, conf.fadeOutSpeed); to.animate({ width: "show" }, conf.fadeInSpeed); }
    };

    // The tab anchors of root, paired by index with the panes; one pane is shown at a time.
    function Tabs(root, panes, conf) {
        var self = this, tabs = root.find("a"), current = -1;

        self.click = function (index) {
            if (conf.rotate) index = (index + panes.length) % panes.length;
            if (index < 0 || index >= panes.length || index === current) return self;
            panes.stop(true, true);
            if (current < 0) panes.eq(index).show();
            else (effects[conf.effect] || effects["default"])(panes.eq(current), panes.eq(index), conf);
            tabs.removeClass("current").eq(index).addClass("current");
            current = index;
            return self;
        };

        self.next = function () { return self.click(current + 1); };

        tabs.each(function (index) {
            $(this).click(function (e) { e.preventDefault(); self.click(index); });
        });
        self.click(0);
    }

    $.fn.tabs = function (panes, conf) {
        conf = $.extend({ effect: "default", fadeInSpeed: 400, fadeOutSpeed: 400, rotate: false }, conf);
        return this.each(function () { $(this).data("tabs", new Tabs($(this), $(panes), conf)); });
    };

    // Moves the tabs of each element to their next pane every interval (ms) once played.
    $.fn.slideshow = function (conf) {
        conf = $.extend({ interval: 3000 }, conf);
        return this.each(function () {
            var tabs = $(this).data("tabs"), timer = null;
            $(this).data("slideshow", {
                play: function () { if (!timer) timer = setInterval(function () { tabs.next(); }, conf.interval); }
            });
        });
    };
})(jQuery);
