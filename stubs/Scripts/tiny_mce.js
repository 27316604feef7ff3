/* Stand-in for TinyMCE 3, not the editor itself: only what the HTML web part calls, tinyMCE.init with
   mode "textareas". Each text area gets an editable frame "<id>_ifr" in its place, with the area's text
   as its HTML; the frame's HTML goes back into the text area when the form posts. Themes, plugins and
   toolbars are not drawn. */
var tinyMCE = {
    init: function (settings) {
        if (settings.mode !== "textareas") return;
        var start = function () {
            var areas = document.getElementsByTagName("textarea");
            for (var i = 0; i < areas.length; i++) tinyMCE.edit(areas[i]);
        };
        if (document.readyState === "loading") document.addEventListener("DOMContentLoaded", start);
        else start();
    },

    edit: function (area) {
        var frame = document.createElement("iframe");
        frame.id = frame.name = area.id + "_ifr";
        frame.style.width = area.style.width || "100%";
        frame.style.height = area.style.height || (area.rows * 1.5) + "em";
        area.parentNode.insertBefore(frame, area);
        area.style.display = "none";
        var doc = frame.contentWindow.document;
        doc.open();
        doc.write("<!DOCTYPE html><html><head></head><body>" + area.value + "</body></html>");
        doc.close();
        doc.designMode = "on";
        var form = area.form;
        if (!form) return;
        var save = function () { area.value = doc.body.innerHTML; };
        var submit = form.submit;
        form.addEventListener("submit", save);
        // Web Forms posts back through form.submit(), which raises no submit event.
        form.submit = function () { save(); submit.call(form); };
    }
};
