"""HTTP 测试的共用部分：站点地址与数据库来自 test.sh 设的 SITE_URL、SITE_DIR。"""
import html
import json
import os
import re
import sqlite3

import pytest
import requests

URL = os.environ.get("SITE_URL", "http://127.0.0.1:8080/")
SITE = os.environ.get("SITE_DIR", "site")


def sql(statement, *args):
    """直接读写站点数据库（准备数据、检查结果）"""
    with sqlite3.connect(os.path.join(SITE, "App_Data", "MyData.mdb"), timeout=30) as conn:
        rows = conn.execute(statement, args).fetchall()
    return rows


def text(page):
    """页面去掉标签后的文字"""
    return re.sub(r"\s+", " ", html.unescape(re.sub(r"<[^>]+>", " ", page)))


def alert(page):
    """ShowAlart 写出的提示"""
    m = re.search(r"alert\('((?:[^'\\]|\\.)*)'\)", page)
    return json.loads('"%s"' % m.group(1)) if m else None


class Browser(requests.Session):
    def __init__(self):
        super().__init__()
        # 浏览器的标识：页面才写出客户端验证
        self.headers["User-Agent"] = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36"

    def open(self, path, **kw):
        r = self.get(URL + path, **kw)
        r.encoding = "utf-8"
        return r

    def submit(self, path, fields, button=None, files=None, page=None, **kw):
        """像浏览器一样提交 WebForms 表单：带上页面的隐藏字段"""
        page = page if page is not None else self.open(path).text
        data = dict(re.findall(r'<input type="hidden" name="([^"]+)" id="[^"]*" value="([^"]*)"', page))
        data = {k: html.unescape(v) for k, v in data.items()}
        data.update(fields)
        if button:
            data[button[0]] = button[1]
        r = self.post(URL + path, data=data, files=files, **kw)
        r.encoding = "utf-8"
        return r


@pytest.fixture
def browser():
    with Browser() as b:
        yield b


def login(b, user="admin", password="admin", code=None):
    """打开登录页，取验证码图片写下的 CheckCode，提交登录"""
    page = b.open("SelriVio/Admin_Login.aspx").text
    b.open("SelriVio/ValidateCode.aspx")
    code = b.cookies.get("CheckCode") if code is None else code
    return b.submit("SelriVio/Admin_Login.aspx", {"username": user, "password": password, "code": code, "bt_OK.x": "3", "bt_OK.y": "3"},
                    page=page, allow_redirects=False)


@pytest.fixture
def admin(browser):
    assert login(browser).headers["Location"].endswith("/SelriVio/index.htm")
    return browser


def checkbox_names(page):
    """列表中每一行复选框的 值 -> 名称"""
    boxes = {}
    for tag in re.findall(r'<input[^>]*type="checkbox"[^>]*>', page):
        name, value = re.search(r'name="([^"]+)"', tag), re.search(r'value="([^"]*)"', tag)
        if name and value:
            boxes[value.group(1)] = name.group(1)
    return boxes


def row_button(page, marker, control):
    """列表中含有 marker 的那一行里某个按钮的名称"""
    row = next(r for r in re.findall(r"<tr[^>]*>.*?</tr>", page, re.S) if marker in r)
    return re.search(r'name="([^"]*\$%s)"' % control, row).group(1)
