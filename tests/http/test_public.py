"""公开页面"""
import re

import requests

from conftest import URL, alert, sql, text


def add_cases(n):
    sql("DELETE FROM SuccCase")
    for i in range(n):
        sql("INSERT INTO SuccCase(customer, tools, url, FileUrl, X_FileUrl, sort) VALUES(?, 'C#', ?, 'UploadFiles/a.gif', 'UploadFiles/a_X.gif', ?)",
            "客户%d" % i, "www.c%d.com" % i, n - i)


def test_home_shows_first_four_cases_by_sort(browser):
    add_cases(5)
    page = browser.open("").text
    assert re.search(r"<title>\s*工作室-首页\s*</title>", page)
    shown = re.findall(r"客户\d", text(page))
    assert shown[0] == "客户4" and "客户1" in shown and "客户0" not in shown
    assert 'src=UploadFiles/a_X.gif' in page


def test_home_sends_to_the_configured_site():
    try:
        sql("UPDATE Config SET Web_Site='www.example.org'")
        r = requests.get(URL + "Default.aspx", allow_redirects=False)
        assert r.status_code == 302 and r.headers["Location"].startswith("http://www.example.org")
        sql("UPDATE Config SET Web_Site=?", URL.split("/")[2])
        assert requests.get(URL + "Default.aspx", allow_redirects=False).status_code == 200
    finally:
        sql("UPDATE Config SET Web_Site=''")


def add_articles(types, titles):
    for t in titles:
        sql("INSERT INTO Info(Title, Content, Source, Types, Times) VALUES(?, '<p>正文</p>', 1, ?, datetime('now','localtime'))", t, types)


def test_category_menu_newest_first_fifteen_a_page(browser):
    sql("DELETE FROM Info")
    add_articles(3, ["文章%02d" % i for i in range(16)])
    add_articles(4, ["别类文章"])
    page = text(browser.open("infoType3.aspx").text)
    assert "建站知识" in page and "工作室动态" in page
    titles = re.findall(r"文章\d\d", page)
    assert len(titles) == 15 and titles[0] == "文章15" and "别类文章" not in page
    assert 'href="infoTypePage32.aspx"' in browser.open("infoType3.aspx").text
    assert re.findall(r"文章\d\d", text(browser.open("infoTypePage32.aspx").text)) == ["文章00"]
    assert re.findall(r"文章\d\d", text(browser.open("infoPage2.aspx").text)) == ["文章01", "文章00"]  # 全部类别的第 2 页
    assert "别类文章" in text(browser.open("infoType0.aspx").text)


def test_tag_search_by_title(browser):
    add_articles(3, ["标签测试网站", "无关"])
    for path in ["infoTag%E6%A0%87%E7%AD%BE1.aspx", "Info.aspx?tag=%E6%A0%87%E7%AD%BE"]:
        page = text(browser.open(path).text)
        assert "标签测试网站" in page.replace(" ", "") and "无关" not in page


def test_article_counts_each_view(browser):
    add_articles(4, ["计数文章"])
    sn = sql("SELECT Sn FROM Info WHERE Title='计数文章'")[0][0]
    first = text(browser.open("info%d.aspx" % sn).text)
    assert "计数文章" in first and "来源: 原创" in first and "浏览: 1" in first and "正文" in first
    assert "浏览: 2" in text(browser.open("info%d.aspx" % sn).text)
    assert sql("SELECT Click FROM Info WHERE Sn=?", sn)[0][0] == 2
    assert "不存在或已删除" in browser.open("info99999.aspx").text


def book_post(browser, name):
    return browser.submit("Book.aspx", {"username": name, "email": "a@b.com", "qq": "12345", "url": "www.a.com", "txtContent": "留言内容"},
                          ("bt_OK", "提交留言"))


def test_guestbook_post_then_refuse_a_second_within_five_minutes(browser):
    sql("DELETE FROM Book")
    assert alert(book_post(browser, "访客甲").text) == "留言成功，感谢您对我们的支持！"
    assert alert(book_post(browser, "访客乙").text) == "提交太快了，休息5分钟吧！"
    assert sql("SELECT userName FROM Book") == [("访客甲",)]
    sql("UPDATE Book SET reply='已收到'")
    page = text(browser.open("bookPage1.aspx").text)
    assert "访客甲" in page and "回复：已收到" in page and "127.0.0.*" in page


def test_guestbook_ten_a_page_newest_first(browser):
    sql("DELETE FROM Book")
    for i in range(12):
        sql("INSERT INTO Book(userName, content, ip) VALUES(?, 'x', '1.2.3.4')", "留言者%02d" % i)
    names = re.findall(r"留言者\d\d", text(browser.open("bookPage1.aspx").text))
    assert len(names) == 10 and names[0] == "留言者11"
    assert re.findall(r"留言者\d\d", text(browser.open("bookPage2.aspx").text)) == ["留言者01", "留言者00"]


def test_guestbook_form_checks_fields(browser):
    page = browser.open("Book.aspx").text
    for control in ["RequiredFieldValidator1", "RegularExpressionValidator1", "RegularExpressionValidator4",
                    "RegularExpressionValidator2", "RequiredFieldValidator4"]:
        assert 'id="%s"' % control in page


def test_contact_and_payment_texts(browser):
    sql("DELETE FROM AboutUs")
    sql("INSERT INTO AboutUs(Content, Contact, Pay) VALUES('简介', '电话 010-1234', '支付宝转账')")
    assert "电话 010-1234" in text(browser.open("Contact.aspx").text)
    assert "支付宝转账" in text(browser.open("Pay.aspx").text)


def test_service_request_stored_with_state_zero_then_refused(browser):
    sql("DELETE FROM Demand")
    fields = {"username": "需求人", "email": "x@y.com", "qq": "123456", "phone": "010-12345", "mobile": "13800000000", "txtContent": "做网站"}
    assert alert(browser.submit("Demand.aspx", fields, ("bt_OK", "提交需求")).text) == "多谢您对我们的支持，我们会尽快答复您！"
    assert sql("SELECT username, qq, states FROM Demand") == [("需求人", 123456, 0)]
    assert alert(browser.submit("Demand.aspx", fields, ("bt_OK", "提交需求")).text) == "提交太快了，休息5分钟吧！"
    assert len(sql("SELECT * FROM Demand")) == 1


def test_links_with_logos(browser):
    sql("DELETE FROM Links")
    sql("INSERT INTO Links(WebName, WebUrl, LinkType, LogoUrl) VALUES('友站', 'http://friend.example', 1, 'Images/friend.gif')")
    page = browser.open("Link.aspx").text
    assert 'href="http://friend.example"' in page and 'title="友站"' in page and 'src="Images/friend.gif"' in page


def test_news_newest_first_with_dates(browser):
    sql("DELETE FROM MyNew")
    sql("INSERT INTO MyNew(Content, times) VALUES('旧消息', '2026-01-05 00:00:00'), ('新消息', '2026-02-06 00:00:00')")
    page = text(browser.open("MyNew.aspx").text)
    assert page.index("[ 2026-02-06 ] 新消息") < page.index("[ 2026-01-05 ] 旧消息")


def test_cases_by_sort_six_a_page(browser):
    add_cases(8)
    first = re.findall(r"客户\d", text(browser.open("casePage1.aspx").text))
    assert first == ["客户7", "客户6", "客户5", "客户4", "客户3", "客户2"]
    assert re.findall(r"客户\d", text(browser.open("casePage2.aspx").text)) == ["客户1", "客户0"]
