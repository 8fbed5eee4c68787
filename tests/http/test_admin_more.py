"""后台：成功案例、友情链接、服务需求、发送邮件"""
import base64
import email
import email.policy
import io
import os
import re
import socket
import time

from PIL import Image

from conftest import SITE, Browser, alert, checkbox_names, login, row_button, sql, text


# 1×1 的 GIF
GIF = bytes.fromhex("47494638396101000100800000ffffff00000021f90401000000002c00000000010001000002024401003b")


def upload(name="pic.gif", kind="image/gif"):
    return {"FileUpload1": (name, GIF, kind)}


def sort_fields(page):
    """每个 Sn 所在行的排序框名称"""
    return {re.search(r'value="(\d+)"', row).group(1): re.search(r'name="([^"]*\$txtSort)"', row).group(1)
            for row in re.findall(r"<tr[^>]*>.*?</tr>", page, re.S) if "$txtSort" in row}


def case_files(customer):
    (file_url, thumb_url), = sql("SELECT FileUrl, X_FileUrl FROM SuccCase WHERE customer=?", customer)
    return os.path.join(SITE, file_url), os.path.join(SITE, thumb_url)


def test_cases_add_with_image_edit_sort_delete(admin):
    sql("DELETE FROM SuccCase")
    add = "SelriVio/Admin_Case.aspx?action=add"
    assert alert(admin.submit(add, {"customer": "案例甲", "tools": "Mono", "url": "www.a.com"}, ("bt_OK", "提交"), files=upload()).text) == "成功添加成功案例！"
    picture, thumb = case_files("案例甲")
    assert open(picture, "rb").read()[:6] == b"GIF89a"
    assert open(thumb, "rb").read()[:3] == b"GIF"  # 缩略图与原图同一格式
    assert "src=UploadFiles/" + os.path.basename(thumb) in Browser().open("").text
    time.sleep(1.1)  # 上传文件以秒为名
    assert alert(admin.submit(add, {"customer": "案例乙", "tools": "C#", "url": "www.b.com"}, ("bt_OK", "提交"), files=upload()).text) == "成功添加成功案例！"
    sn = sql("SELECT Sn FROM SuccCase WHERE customer='案例甲'")[0][0]

    time.sleep(1.1)
    path = "SelriVio/Admin_Case.aspx?action=edit&sn=%d" % sn
    edit = admin.open(path).text
    assert 'value="案例甲"' in edit
    r = admin.submit(path, {"customer": "案例甲改", "tools": "Mono", "url": "www.a2.com"}, ("bt_OK", "提交"), files=upload(), page=edit)
    assert alert(r.text) == "成功修改成功案例！"
    assert not os.path.exists(picture) and not os.path.exists(thumb)
    picture, thumb = case_files("案例甲改")
    assert os.path.exists(picture) and os.path.exists(thumb)

    page = admin.open("SelriVio/Admin_Case.aspx?action=mag").text
    sorts = sort_fields(page)
    other = sql("SELECT Sn FROM SuccCase WHERE customer='案例乙'")[0][0]
    r = admin.submit("SelriVio/Admin_Case.aspx?action=mag", {sorts[str(sn)]: "2", sorts[str(other)]: "1"}, ("btn_Sort", "排序"), page=page)
    assert alert(r.text) == "成功修改显示排序！"
    public = text(Browser().open("casePage1.aspx").text)
    assert public.index("案例乙") < public.index("案例甲改")

    page = admin.open("SelriVio/Admin_Case.aspx?action=mag").text
    r = admin.submit("SelriVio/Admin_Case.aspx?action=mag", {checkbox_names(page)[str(sn)]: "on"}, ("btn_Del", "删除"), page=page)
    assert alert(r.text) == "成功删除数据！"
    assert sql("SELECT customer FROM SuccCase") == [("案例乙",)]
    assert not os.path.exists(picture) and not os.path.exists(thumb)


def test_only_gif_bmp_jpg_are_stored(admin):
    sql("DELETE FROM SuccCase")
    add = "SelriVio/Admin_Case.aspx?action=add"
    admin.submit(add, {"customer": "文本文件", "tools": "", "url": ""}, ("bt_OK", "提交"), files=upload("a.txt", "text/plain"))
    assert sql("SELECT FileUrl, X_FileUrl FROM SuccCase") == [("", "")]
    # 现在的浏览器把 jpg 报作 image/jpeg
    jpeg = io.BytesIO()
    Image.new("RGB", (4, 4), "red").save(jpeg, "JPEG")
    admin.submit(add, {"customer": "照片", "tools": "", "url": ""}, ("bt_OK", "提交"), files={"FileUpload1": ("photo.jpg", jpeg.getvalue(), "image/jpeg")})
    picture, thumb = case_files("照片")
    assert picture.endswith(".jpg") and open(thumb, "rb").read()[:2] == b"\xff\xd8"


def test_trial_version_refuses_past_fifty_cases(admin):
    sql("DELETE FROM SuccCase")
    for i in range(50):
        sql("INSERT INTO SuccCase(customer) VALUES(?)", "批量%d" % i)
    assert alert(admin.open("SelriVio/Admin_Case.aspx?action=add").text) is None
    sql("INSERT INTO SuccCase(customer) VALUES('第51个')")
    r = admin.open("SelriVio/Admin_Case.aspx?action=add")
    assert alert(r.text) == "试用版最多只能添加50个成功案例！" and "location.href='Admin_View.aspx'" in r.text
    sql("DELETE FROM SuccCase")


def test_links_add_edit_sort_delete(admin):
    sql("DELETE FROM Links")
    add = "SelriVio/Admin_Links.aspx?action=add"
    for name in ["链接甲", "链接乙"]:
        fields = {"WebName": name, "WebUrl": "http://%s.example" % name, "LinkType": "1", "LogoUrl": "Images/%s.gif" % name}
        assert alert(admin.submit(add, fields, ("bt_OK", "提交")).text) == "成功添加友情链接！"
    sn = sql("SELECT Sn FROM Links WHERE WebName='链接甲'")[0][0]

    page = admin.open("SelriVio/Admin_Links.aspx?action=mag").text
    assert "图片链接" in page
    r = admin.submit("SelriVio/Admin_Links.aspx?action=mag", {}, (row_button(page, "链接甲", "btn_Edit"), "修改"), page=page, allow_redirects=False)
    assert r.headers["Location"].endswith("Admin_Links.aspx?action=edit&sn=%d" % sn)
    path = "SelriVio/Admin_Links.aspx?action=edit&sn=%d" % sn
    fields = {"WebName": "链接甲改", "WebUrl": "http://changed.example", "LinkType": "0", "LogoUrl": "Images/changed.gif"}
    assert alert(admin.submit(path, fields, ("bt_OK", "提交")).text) == "成功修改友情链接！"

    page = admin.open("SelriVio/Admin_Links.aspx?action=mag").text
    sorts = sort_fields(page)
    assert alert(admin.submit("SelriVio/Admin_Links.aspx?action=mag", {sorts[str(sn)]: "7"}, ("btn_Sort", "排序"), page=page).text) == "成功修改显示排序！"
    assert sql("SELECT sort FROM Links WHERE Sn=?", sn) == [(7,)]
    assert 'value="7"' in admin.open("SelriVio/linksPage1.aspx").text

    public = Browser().open("Link.aspx").text
    assert 'href="http://changed.example"' in public and 'src="Images/changed.gif"' in public and 'src="Images/链接乙.gif"' in public

    page = admin.open("SelriVio/Admin_Links.aspx?action=mag").text
    r = admin.submit("SelriVio/Admin_Links.aspx?action=mag", {checkbox_names(page)[str(sn)]: "on"}, ("btn_Del", "删除"), page=page)
    assert alert(r.text) == "成功删除数据！"
    assert "changed.example" not in Browser().open("Link.aspx").text


def test_requests_search_open_reply_delete(admin):
    sql("DELETE FROM Demand")
    for name in ["zhang", "wang", "li"]:
        sql("INSERT INTO Demand(username, email, phone, qq, content) VALUES(?, ?, '010-1', 12345, '需要一个网站')", name, name + "@example.com")
    found = admin.submit("SelriVio/Admin_Demand.aspx", {"keyword": "an"}, ("bt_Search", "搜索"))
    assert "zhang" in found.text and "wang" in found.text and ">li<" not in found.text
    assert "wang" in admin.open("SelriVio/demandwangPage1.aspx").text and "zhang" not in admin.open("SelriVio/demandwangPage1.aspx").text

    sn = sql("SELECT Sn FROM Demand WHERE username='wang'")[0][0]
    look = text(admin.open("SelriVio/Admin_Demand.aspx?sn=%d" % sn).text)
    assert "wang@example.com" in look and "需要一个网站" in look

    page = admin.open("SelriVio/demandPage1.aspx").text
    assert 'class="zt0"' in page
    r = admin.submit("SelriVio/Admin_Demand.aspx", {}, (row_button(page, ">wang<", "btn_Update"), "回复"), page=page)
    assert sql("SELECT states FROM Demand WHERE Sn=?", sn) == [(1,)]
    assert r.url.endswith("Admin_Mail.aspx?mail=wang@example.com")
    assert 'value="wang@example.com"' in r.text

    page = admin.open("SelriVio/Admin_Demand.aspx").text
    boxes = checkbox_names(page)
    checked = {boxes[str(s)]: "on" for (s,) in sql("SELECT Sn FROM Demand WHERE username<>'li'")}
    assert alert(admin.submit("SelriVio/Admin_Demand.aspx", checked, ("bt_Del", "删除选中"), page=page).text) == "成功删除数据！"
    assert sql("SELECT username FROM Demand") == [("li",)]


def last_mail():
    log = open(os.environ["RUN_LOG"], encoding="utf-8").read()
    raw = log.split("---------- MESSAGE FOLLOWS ----------\n")[-1].split("------------ END MESSAGE ------------")[0]
    return email.message_from_string(raw, policy=email.policy.default)


def send_mail(admin, subject, to="kehu@example.com"):
    fields = {"Email": to, "Topic": subject, "Mailbody": "<p>您好，需求已收到。</p>", "priority": "RadioButton1"}
    r = admin.submit("SelriVio/Admin_Mail.aspx?mail=kehu@example.com", fields, ("bt_OK", " 发 送 "),
                     files={"FileUpload1": ("报价单.txt", "报价：面议".encode(), "text/plain")})
    return re.search(r'id="lb_Msg"[^>]*>([^<]*)<', r.text).group(1)


def test_mail_reaches_the_smtp_server(admin):
    sql("UPDATE Config SET MailServerPassWord='mail-secret'")
    page = admin.open("SelriVio/Admin_Mail.aspx?mail=kehu@example.com").text
    assert "studio@localhost" in page and 'value="kehu@example.com"' in page
    viewstate = re.search(r'id="__VIEWSTATE" value="([^"]*)"', page).group(1)
    assert b"mail-secret" not in base64.b64decode(viewstate)  # 邮箱密码不随页面发给浏览器
    assert send_mail(admin, "需求答复") == "发送邮件成功"
    mail = last_mail()
    assert mail["Subject"] == "需求答复" and mail["To"] == "kehu@example.com" and mail["From"] == "studio@localhost"
    assert mail["X-Priority"] == "1"
    assert "您好，需求已收到。" in mail.get_body().get_content()
    attachment, = mail.iter_attachments()
    assert attachment.get_filename() == "报价单.txt" and attachment.get_content() == "报价：面议".encode()
    # 改了收件人再发送：寄给改后的地址
    assert send_mail(admin, "改收件人", to="other@example.com") == "发送邮件成功"
    assert last_mail()["To"] == "other@example.com"


def test_mail_without_the_smtp_server_the_page_says_it_failed(admin):
    config = os.path.join(SITE, "web.config")
    saved = open(config, encoding="utf-8").read()
    with socket.socket() as s:
        s.bind(("127.0.0.1", 0))
        closed = s.getsockname()[1]
    try:
        open(config, "w", encoding="utf-8").write(re.sub(r'port="\d+"', 'port="%d"' % closed, saved))
        time.sleep(1)
        login(admin)  # 改 web.config 使站点重启，会话里的登录随之结束
        assert send_mail(admin, "不会送达") == "发送邮件失败"
    finally:
        open(config, "w", encoding="utf-8").write(saved)
        time.sleep(1)
