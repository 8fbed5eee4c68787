"""后台：登录与试用检查、菜单、管理员、工作室信息、留言、文章、最新动态"""
import hashlib
import re

from conftest import Browser, alert, checkbox_names, login, read_code, row_button, sql, text


def test_trial_starts_on_the_first_login_page_of_a_fresh_site():
    # 这是本次运行第一个打开登录页的测试：站点是新装的（自己的 HOME，新数据库）
    first = Browser()
    assert alert(first.open("SelriVio/Admin_Login.aspx").text) .startswith("该版本为试用版")
    assert sql("SELECT LinkType FROM Config") != [("",)]
    assert alert(first.open("SelriVio/Admin_Login.aspx").text) is None
    # 新的会话：保存的试用开始日期与 Config 一致，静默通过
    assert alert(Browser().open("SelriVio/Admin_Login.aspx").text) is None


def test_trial_reports_a_version_mismatch():
    saved = sql("SELECT LinkType FROM Config")[0][0]
    try:
        sql("UPDATE Config SET LinkType='0000'")
        assert alert(Browser().open("SelriVio/Admin_Login.aspx").text).startswith("版本不一致")
    finally:
        sql("UPDATE Config SET LinkType=?", saved)


def test_login_with_the_code_from_the_code_image(browser):
    r = login(browser)
    assert r.status_code == 302 and r.headers["Location"].endswith("/SelriVio/index.htm")
    assert "username=admin" in browser.cookies.get("info")
    assert sql("SELECT PassWords FROM Admin WHERE UserName='admin'")[0][0] not in browser.cookies.get("info")
    frames = browser.open("SelriVio/index.htm").text
    assert 'src="LeftTree.aspx"' in frames and 'name="main"' in frames


def test_code_image_is_a_picture(browser):
    r = browser.open("SelriVio/ValidateCode.aspx")
    assert r.headers["Content-Type"].startswith("image/gif") and r.content[:3] == b"GIF"
    assert re.fullmatch(r"[A-Z0-9]{4}", read_code(r.content))
    assert "CheckCode" not in browser.cookies  # 验证码只在服务器的会话里


def test_wrong_code_and_wrong_password_are_refused(browser):
    assert alert(login(browser, code="????").text) == "对不起，验证码错误！"
    assert alert(login(browser, password="wrong").text) == "账号或密码错误，登录失败！"
    assert browser.cookies.get("info") is None


def test_five_failures_refuse_further_tries(browser):
    sql("DELETE FROM Admin WHERE UserName='guesser'")
    sql("INSERT INTO Admin(UserName, PassWords, Purview, UserMaxUp, Locked) VALUES('guesser', ?, 0, '500', 0)", hashlib.sha1(b"right").hexdigest().upper())
    for _ in range(5):
        # 每次换一个新浏览器（没有旧的 cookie），失败次数照样累计
        assert alert(login(Browser(), "guesser", "wrong").text) == "账号或密码错误，登录失败！"
    assert alert(login(browser, "guesser", "right").text) == "兄弟,不要搞破坏行不？"
    assert browser.cookies.get("info") is None
    assert login(Browser()).status_code == 302  # 别的账号不受影响


def test_menu_shows_the_user_and_logout_ends_the_cookie(admin):
    menu = admin.open("SelriVio/LeftTree.aspx").text
    assert "用户：admin" in text(menu) and "超级管理员" in menu
    for page in ["Admin_Admin.aspx?action=mag", "Admin_AboutUS.aspx?action=pay", "Admin_Book.aspx", "Admin_Case.aspx?action=add",
                 "Admin_Info.aspx?action=add", "Admin_Demand.aspx", "Admin_Links.aspx?action=add", "Admin_Mail.aspx",
                 "Admin_Data.aspx?action=backup", "Admin_DataList.aspx", "Admin_Html.aspx", "Admin_Admin.aspx?action=editpass&amp;sn=1"]:
        assert 'href="%s"' % page in menu
    r = admin.submit("SelriVio/LeftTree.aspx", {"__EVENTTARGET": "lb_Out", "__EVENTARGUMENT": ""}, page=menu)
    assert "身份验证已过期" in r.text
    assert admin.cookies.get("info") is None


def test_admin_pages_without_the_cookie_send_to_the_login(browser):
    for page in ["Admin_Admin.aspx?action=mag", "Admin_Info.aspx?action=mag", "Admin_AboutUS.aspx?action=pay"]:
        r = browser.open("SelriVio/" + page, allow_redirects=False)
        assert r.status_code == 302 and r.headers["Location"].endswith("Admin_Login.aspx"), page


def add_admin(b, name, password, super_admin=False):
    fields = {"add_UserName": name, "add_password": password, "add_UserMaxUp": "500", "add_purview": "add_super" if super_admin else "add_comm"}
    return alert(b.submit("SelriVio/Admin_Admin.aspx?action=add", fields, ("bt_add_OK", "添加")).text)


def admin_id(name):
    return sql("SELECT ID FROM Admin WHERE UserName=?", name)[0][0]


def test_accounts_add_refuse_taken_edit_password_delete(admin):
    sql("DELETE FROM Admin WHERE UserName LIKE 'editor%'")
    assert add_admin(admin, "editor1", "pw1") == "成功添加管理员！"
    assert add_admin(admin, "editor1", "other") == "发生异常，操作失败！"
    assert len(sql("SELECT * FROM Admin WHERE UserName='editor1'")) == 1
    assert "editor1" in text(admin.open("SelriVio/adminPage1.aspx").text)

    sn = admin_id("editor1")
    path = "SelriVio/Admin_Admin.aspx?action=editinfo&sn=%d" % sn
    edit = admin.open(path).text
    assert "editor1" in text(edit) and 'value="500"' in edit
    r = admin.submit(path, {"edit_purview": "edit_super", "edit_UserMaxUp": "800", "edit_Locked": "on"}, ("bt_info_OK", "修改"), page=edit)
    assert alert(r.text) == "成功修改管理员信息！"
    assert sql("SELECT Purview, UserMaxUp, Locked FROM Admin WHERE ID=?", sn) == [(1, "800", 1)]

    path = "SelriVio/Admin_Admin.aspx?action=editpass&sn=%d" % sn
    assert alert(admin.submit(path, {"NewPassword": "pw2"}, ("bt_pass_OK", "修改密码")).text) == "成功修改管理员密码！"
    assert login(Browser(), "editor1", "pw2").status_code == 302
    assert alert(login(Browser(), "editor1", "pw1").text) == "账号或密码错误，登录失败！"

    page = admin.open("SelriVio/Admin_Admin.aspx?action=mag").text
    button = row_button(page, "editor1", "btn_Del")
    assert alert(admin.submit("SelriVio/Admin_Admin.aspx?action=mag", {}, (button, "删除"), page=page).text) == "成功删除数据！"
    assert sql("SELECT * FROM Admin WHERE UserName='editor1'") == []


def test_an_ordinary_admin_sees_only_ordinary_admins(admin):
    sql("DELETE FROM Admin WHERE UserName LIKE 'editor%'")
    add_admin(admin, "editor2", "pw")
    add_admin(admin, "editor3", "pw", super_admin=True)
    ordinary = Browser()
    assert login(ordinary, "editor2", "pw").status_code == 302
    names = text(ordinary.open("SelriVio/Admin_Admin.aspx?action=mag").text)
    assert "editor2" in names and "editor3" not in names and "admin " not in names
    assert "普通管理员" in ordinary.open("SelriVio/LeftTree.aspx").text
    # 普通管理员不能授予超级管理员，也只能修改自己的密码
    assert add_admin(ordinary, "editor4", "pw", super_admin=True) == "成功添加管理员！"
    assert sql("SELECT Purview FROM Admin WHERE UserName='editor4'") == [(0,)]
    path = "SelriVio/Admin_Admin.aspx?action=editpass&sn=%d" % admin_id("editor3")
    assert alert(ordinary.submit(path, {"NewPassword": "taken"}, ("bt_pass_OK", "修改密码")).text) == "对不起，您只能修改自己的密码！"
    assert login(Browser(), "editor3", "pw").status_code == 302
    path = "SelriVio/Admin_Admin.aspx?action=editpass&sn=%d" % admin_id("editor2")
    assert alert(ordinary.submit(path, {"NewPassword": "pw2"}, ("bt_pass_OK", "修改密码")).text) == "成功修改管理员密码！"


def test_about_texts_saved_and_shown(admin, browser):
    sql("DELETE FROM AboutUs")
    for action, value in [("content", "<p>工作室简介</p>"), ("contact", "<b>电话 010-8888</b>"), ("pay", "<i>银行汇款</i>")]:
        path = "SelriVio/Admin_AboutUS.aspx?action=" + action
        assert alert(admin.submit(path, {"txtContent": value}, ("bt_Save", "保存")).text) == "操作成功！"
        assert value.replace("<", "&lt;").replace(">", "&gt;") in admin.open(path).text
    assert len(sql("SELECT * FROM AboutUs")) == 1
    assert "<b>电话 010-8888</b>" in Browser().open("Contact.aspx").text
    assert "<i>银行汇款</i>" in Browser().open("Pay.aspx").text

    # 打开编辑页后退出登录，再点保存：回到登录页，不保存
    path = "SelriVio/Admin_AboutUS.aspx?action=pay"
    form = admin.open(path).text
    admin.submit("SelriVio/LeftTree.aspx", {"__EVENTTARGET": "lb_Out", "__EVENTARGUMENT": ""})
    r = admin.submit(path, {"txtContent": "退出后保存"}, ("bt_Save", "保存"), page=form, allow_redirects=False)
    assert r.status_code == 302 and r.headers["Location"].endswith("Admin_Login.aspx")
    assert "退出后保存" not in str(sql("SELECT * FROM AboutUs"))


def test_guestbook_reply_audit_delete(admin):
    sql("DELETE FROM Book")
    for name in ["留言甲", "留言乙", "留言丙"]:
        sql("INSERT INTO Book(userName, content, ip) VALUES(?, '请问价格', '1.2.3.4')", name)
    sn = sql("SELECT Sn FROM Book WHERE userName='留言甲'")[0][0]
    path = "SelriVio/Admin_Book.aspx?sn=%d" % sn
    look = admin.open(path).text
    assert "留言甲" in text(look) and "未审核" in text(look)
    assert alert(admin.submit(path, {"reply": "价格面议"}, ("btn_Reply", "回复"), page=look).text) == "成功回复留言！"
    assert "回复：价格面议" in text(Browser().open("Book.aspx").text)

    page = admin.open("SelriVio/Admin_Book.aspx").text
    audit = row_button(page, "留言甲", "btn_Audit")
    admin.submit("SelriVio/Admin_Book.aspx", {}, (audit, "审核"), page=page)
    assert sql("SELECT audit FROM Book WHERE Sn=?", sn) == [(1,)]
    assert "审核" == text(admin.open(path).text).split("审核：")[1].split()[0]

    page = admin.open("SelriVio/Admin_Book.aspx").text
    boxes = checkbox_names(page)
    keep = sql("SELECT Sn FROM Book WHERE userName='留言乙'")[0][0]
    checked = {boxes[str(s)]: "on" for (s,) in sql("SELECT Sn FROM Book WHERE Sn<>?", keep)}
    assert alert(admin.submit("SelriVio/Admin_Book.aspx", checked, ("bt_Del", "删除选中"), page=page).text) == "成功删除数据！"
    assert sql("SELECT userName FROM Book") == [("留言乙",)]


def test_guestbook_list_page_two_shows_the_oldest(admin):
    sql("DELETE FROM Book")
    for i in range(21):
        sql("INSERT INTO Book(userName, content, ip) VALUES(?, '内容', '1.2.3.4')", "访客%02d" % i)
    first = admin.open("SelriVio/Admin_Book.aspx").text
    assert 'href="bookPages2.aspx"' in first and "访客00" not in first
    second = text(admin.open("SelriVio/bookPages2.aspx").text)
    assert "访客00" in second and "访客01" not in second


def info_fields(title, content="<p>文章正文</p>"):
    return {"txttitle": title, "ddlSource": "2", "ddlType": "3", "txtContent": content}


def test_articles_add_search_edit_delete(admin, browser):
    sql("DELETE FROM Info")
    add = "SelriVio/Admin_Info.aspx?action=add"
    ok = ("btn_OK", "提交")
    assert alert(admin.submit(add, info_fields(""), ok).text) == "请输入文章标题！"
    assert alert(admin.submit(add, dict(info_fields("无来源"), ddlSource="请选择"), ok).text) == "请选择文章来源！"
    assert alert(admin.submit(add, info_fields("无内容", ""), ok).text) == "请输入文章内容！"
    assert sql("SELECT COUNT(*) FROM Info") == [(0,)]
    for title in ["后台文章一", "后台文章二", "其他"]:
        assert alert(admin.submit(add, info_fields(title), ok).text) == "成功添加最新动态！"
    assert sql("SELECT Source, Types FROM Info WHERE Title='其他'") == [(2, 3)]

    found = admin.submit("SelriVio/Admin_Info.aspx?action=mag", {"keyword": "后台"}, ("btn_Query", "搜索"), allow_redirects=True)
    assert "后台文章一" in found.text and "其他" not in text(found.text)

    sn = sql("SELECT Sn FROM Info WHERE Title='后台文章一'")[0][0]
    path = "SelriVio/Admin_Info.aspx?action=edit&sn=%d" % sn
    edit = admin.open(path).text
    assert 'value="后台文章一"' in edit and "&lt;p&gt;文章正文&lt;/p&gt;" in edit
    r = admin.submit(path, dict(info_fields("改过的文章", "<p>新正文</p>"), ddlType="4"), ok, page=edit)
    assert alert(r.text) == "成功修改最新动态！"
    assert "改过的文章" in text(browser.open("infoType4.aspx").text)
    assert "新正文" in browser.open("info%d.aspx" % sn).text

    page = admin.open("SelriVio/Admin_Info.aspx?action=mag").text
    boxes = checkbox_names(page)
    checked = {boxes[str(s)]: "on" for (s,) in sql("SELECT Sn FROM Info WHERE Title<>'其他'")}
    assert alert(admin.submit("SelriVio/Admin_Info.aspx?action=mag", checked, ("bt_Del", "删除选中"), page=page).text) == "成功删除数据！"
    assert sql("SELECT Title FROM Info") == [("其他",)]
    assert "改过的文章" not in text(browser.open("infoType0.aspx").text)


def test_news_add_edit_delete_and_page_two(admin, browser):
    sql("DELETE FROM MyNew")
    add, ok = "SelriVio/Admin_New.aspx?action=add", ("btn_OK", "提交")
    for content in ["动态一", "动态二"]:
        assert alert(admin.submit(add, {"txtContent": content}, ok).text) == "成功添加最新动态！"
    sn = sql("SELECT Sn FROM MyNew WHERE Content='动态一'")[0][0]
    path = "SelriVio/Admin_New.aspx?action=edit&sn=%d" % sn
    assert alert(admin.submit(path, {"txtContent": "动态一改"}, ok).text) == "成功修改最新动态！"
    assert alert(admin.open("SelriVio/Admin_New.aspx?action=edit&sn=99999").text) == "不存在或已删除！"
    news = text(browser.open("MyNew.aspx").text)
    assert news.index("动态二") < news.index("动态一改")

    page = admin.open("SelriVio/Admin_New.aspx?action=mag").text
    other = sql("SELECT Sn FROM MyNew WHERE Content='动态二'")[0][0]
    r = admin.submit("SelriVio/Admin_New.aspx?action=mag", {checkbox_names(page)[str(other)]: "on"}, ("bt_Del", "删除选中"), page=page)
    assert alert(r.text) == "成功删除数据！"
    assert sql("SELECT Content FROM MyNew") == [("动态一改",)]

    for i in range(15):
        sql("INSERT INTO MyNew(Content, times) VALUES(?, '2026-12-01 00:00:00')", "批量%d" % i)
    assert "动态一改" not in admin.open("SelriVio/Admin_New.aspx?action=mag").text
    assert "动态一改" in text(admin.open("SelriVio/newPage2.aspx").text)
