"""HTTP 测试的共用部分：站点地址与数据库来自 test.sh 设的 SITE_URL、SITE_DIR。"""
import html
import io
import json
import os
import re
import sqlite3

import pytest
import requests
from PIL import Image, ImageDraw, ImageFont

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


def _ink(im):
    px = im.convert("L").load()
    return [[px[x, y] < 128 for x in range(im.width)] for y in range(im.height)]


def _glyph(c, font=ImageFont.truetype("/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf", 16)):
    im = Image.new("L", (30, 30), 255)
    ImageDraw.Draw(im).text((5, 5), c, font=font, fill=0)
    g = _ink(im)
    xs = [x for x in range(30) if any(r[x] for r in g)]
    ys = [y for y in range(30) if any(g[y])]
    return [r[xs[0]:xs[-1] + 1] for r in g[ys[0]:ys[-1] + 1]]


GLYPHS = {c: _glyph(c) for c in "ABCDEFGHJKLMNPQRSTUVWXYZ23456789"}  # RndNum.MyCode 用的字符，ValidateCode 的字体


def read_code(gif):
    """像人一样看验证码图片：从左到右逐字找最吻合的字形"""
    g = _ink(Image.open(io.BytesIO(gif)))
    h, w = len(g), len(g[0])
    code, x = "", 0
    while len(code) < 4:
        while x < w and not any(g[y][x] for y in range(h)):
            x += 1
        best = None
        for c, t in GLYPHS.items():
            th, tw = len(t), len(t[0])
            for dy in range(h - th + 1):
                for dx in (-1, 0, 1):
                    miss = sum(t[yy][xx] != (0 <= x + dx + xx < w and g[dy + yy][x + dx + xx]) for yy in range(th) for xx in range(tw))
                    if best is None or miss / (th * tw) < best[0]:
                        best = (miss / (th * tw), c, tw + dx)
        code, x = code + best[1], x + best[2]
    return code


def login(b, user="admin", password="admin", code=None):
    """打开登录页，读出验证码图片上的字（验证码只存在服务器的会话里），提交登录；认错了字就换一张再试"""
    for _ in range(5):
        page = b.open("SelriVio/Admin_Login.aspx").text
        image = b.open("SelriVio/ValidateCode.aspx").content
        r = b.submit("SelriVio/Admin_Login.aspx", {"username": user, "password": password, "code": code or read_code(image), "bt_OK.x": "3", "bt_OK.y": "3"},
                     page=page, allow_redirects=False)
        if code is not None or alert(r.text) != "对不起，验证码错误！":
            return r
    return r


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
