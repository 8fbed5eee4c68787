"""后台：数据库备份、还原、压缩、备份文件管理、数据还原页、静态首页"""
import os
import re

from conftest import SITE, URL, alert, sql, text

BACKUPS = os.path.join(SITE, "SelriVio", "DataBackup")


def backup(admin, name):
    return alert(admin.submit("SelriVio/Admin_Data.aspx?action=backup", {"bkDBname": name}, ("btn_BackUp", "备份")).text)


def marker_count():
    return sql("SELECT COUNT(*) FROM Links WHERE WebName='还原标记'")[0][0]


def test_backup_listed_then_restore_brings_back_the_data(admin):
    sql("DELETE FROM Links WHERE WebName='还原标记'")
    assert backup(admin, "before") == "成功备份数据库！"
    assert os.path.exists(os.path.join(BACKUPS, "before.mdb"))
    listed = text(admin.open("SelriVio/Admin_Data.aspx?action=mag").text)
    assert re.search(r"before\.mdb \d+ K Access 数据库 \d\d/\d\d/\d{4}", listed)

    sql("INSERT INTO Links(WebName) VALUES('还原标记')")
    r = admin.submit("SelriVio/Admin_Data.aspx?action=restore", {"backname": "before.mdb"}, ("btn_Restore", "还原"))
    assert alert(r.text) == "成功还原数据库！"
    assert marker_count() == 0


def test_restoring_a_missing_backup_reports_it(admin):
    r = admin.submit("SelriVio/Admin_Data.aspx?action=restore", {"backname": "missing.mdb"}, ("btn_Restore", "还原"))
    assert alert(r.text) == "无法还原数据库！错误：备份数据库不存在"


def test_compact_keeps_the_data(admin):
    sql("INSERT INTO Links(WebName) VALUES('压缩后仍在')")
    r = admin.submit("SelriVio/Admin_Data.aspx?action=compact", {}, ("btn_Compact", "压缩"))
    assert alert(r.text) == "成功压缩数据库！"
    assert sql("SELECT COUNT(*) FROM Links WHERE WebName='压缩后仍在'") == [(1,)]


def test_delete_a_backup(admin):
    backup(admin, "to_delete")
    listed = admin.open("SelriVio/Admin_Data.aspx?action=mag").text
    link = re.search(r"href=(Admin_Data\.aspx\?action=del&url=[^>]*to_delete\.mdb)>", listed).group(1)
    admin.open("SelriVio/" + link)
    assert not os.path.exists(os.path.join(BACKUPS, "to_delete.mdb"))
    assert "to_delete.mdb" not in admin.open("SelriVio/Admin_Data.aspx?action=mag").text


def list_restore(admin, conn, name):
    r = admin.post(URL + "SelriVio/Admin_DataListAjax.aspx", data={"conn": conn, "mctype": "0", "dname": name, "action": "danger"})
    r.encoding = "utf-8"
    return r.text


def test_restore_list_both_modes(admin):
    sql("DELETE FROM Links WHERE WebName='还原标记'")
    backup(admin, "listed")
    assert "ChooseBackup('listed.mdb')" in admin.open("SelriVio/Admin_DataList.aspx").text
    for conn in ["简单数据库恢复", "当前数据库清空恢复"]:
        sql("INSERT INTO Links(WebName) VALUES('还原标记')")
        assert list_restore(admin, conn, "listed.mdb") == "成功从 listed.mdb 恢复数据库！"
        assert marker_count() == 0
    assert "不存在" in list_restore(admin, "当前数据库清空恢复", "missing.mdb")
    assert os.path.exists(os.path.join(SITE, "App_Data", "MyData.mdb"))


def test_static_home_page_holds_the_rendered_home(admin):
    sql("DELETE FROM SuccCase")
    sql("INSERT INTO SuccCase(customer, tools, url, sort) VALUES('静态页客户', 'C#', 'www.s.com', 1)")
    page = admin.open("SelriVio/Admin_Html.aspx").text
    assert URL + "Default.aspx" in page
    r = admin.submit("SelriVio/Admin_Html.aspx", {"__EVENTTARGET": "lbtn_Default", "__EVENTARGUMENT": ""}, page=page)
    assert "成功生成静态页面" in r.text and "../Default.htm" in r.text
    html = open(os.path.join(SITE, "Default.htm"), encoding="utf-8-sig").read()
    assert "静态页客户" in html and "工作室-首页" in html and "<%" not in html
    assert "静态页客户" in admin.open("Default.htm").text
