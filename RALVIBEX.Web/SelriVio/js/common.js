// 后台列表公用脚本

// 全选/取消：有未选中的就全部选中，否则全部取消
function CheckAll(form) {
    var boxes = [], all = true;
    for (var i = 0; i < form.elements.length; i++) {
        var e = form.elements[i];
        if (e.type == "checkbox") {
            boxes.push(e);
            all = all && e.checked;
        }
    }
    for (var j = 0; j < boxes.length; j++) {
        boxes[j].checked = !all;
    }
}

// “全选”按钮
function Check() {
    CheckAll(document.forms[0]);
}

// 鼠标经过时高亮该行
function HighlightRow(row) {
    row.style.backgroundColor = "#e8eef7";
    row.onmouseout = function () { row.style.backgroundColor = ""; };
}
