#!/usr/bin/env python3
"""Stand-in for the cloud colour service and its sign-in (the server behind GlobalApi.ServerUrl).

The real service can't be had here. This is a small HTTP server on 127.0.0.1 that keeps its own
store (in memory, or in a JSON file given by --store) and serves every call the client makes from
002_Multianglespectrophotometer/src/Net (CloudColorApi, CloudColorFormulaApi) and the update check
of the missing WebAPI.SystemApi, plus a sign-in. Python 3 standard library only.

Start:  python3 stubs/cloud/server.py [--port 8765] [--store FILE.json] [--build 6]
        (port also from MULTIANGLE_CLOUD_PORT; --port 0 takes a free port). The first stdout line is
        "cloud stand-in listening on http://127.0.0.1:<port>/"; point the app at that URL with
        MULTIANGLE_SERVER_URL (it must end with "/": the client appends "api/...").

Request (what HttpTool sends):
  - Paths below are under the server root; a trailing "/" is optional everywhere.
  - GET/DELETE: the query after "?" as the client builds it ("a=1&b=2", may start with "&", keys may
    repeat, values not URL-encoded: the server splits on "&" and the first "=", then %-decodes;
    "+" stays "+").
  - POST/PUT: a JSON object as the body (UTF-8; Content-Type application/json).
  - Token: header "Authorization: Bearer <token>" (from POST api/login). Every call except
    api/login, api/system/* and files/* without a valid token is refused (code 401).
    Headers Platform/Language/Origin may be sent; they are ignored.

Response envelope (every api/* answer, errors included, is HTTP 200 with this JSON object):
  {"code": 0, "msg": "", "data": <value>}       success; data as listed per call
  {"code": <not 0>, "msg": "<text>", "data": null}  failure; msg is a Chinese source string (the
                                                    client passes it through ToMultiLanguage)
  codes: 0 ok, 400 bad request, 401 not signed in / token unknown, 403 not the owner, 404 not found.
  HttpResultHelper.ResultHandle(JObject): code != 0 -> msg (never empty), code == 0 -> "".
  Only files/* answers other HTTP statuses (404 for an unknown file).

Calls (method, path, body/query -> data):
  POST   api/login                      {account, password} -> {token, account}; both non-empty,
                                        else 400 "账号或密码不能为空"
  GET    api/multi_angle/privateColorLibrary   [name=like:X][&remark=like:Y] -> [library] (caller's own)
  GET    api/multi_angle/publicColorLibrary    same filters -> [library] (public or global ones of
                                        other accounts)
  POST   api/multi_angle/privateColorLibrary   {name, remark, public, export, global, category}
                                        -> library (the new one, with uid)
  PUT    api/multi_angle/privateColorLibrary/{uid}  as POST -> 1 (owner only)
  DELETE api/multi_angle/privateColorLibrary/{uid}  -> 1 (owner only; its colours and formulas go too)
  GET    api/multi_angle/color          color_library_uid=U&_page=P&_limit=N[&name=like:X]
                                        [&created_at=mte:yyyy-MM-dd][&created_at=lte:yyyy-MM-dd]
                                        -> {data: [color], count: <matches before paging>}
                                        (own, public or global library; newest first; _page
                                        1-based, _limit <= 0 or missing gives all)
  POST   api/multi_angle/color          color body (ExFun.ToJObject) -> color (with uid and times);
                                        into an own library only
  DELETE api/multi_angle/color/{uid}    -> 1 (owner only; its formulas go too)
  POST   api/multi_angle/colorLibrary/nearbyColors  color body + libraries:[uid...] -> [color + de_total]
                                        nearest first, at most NEAR_LIMIT
  GET    api/multi_angle/simpleFormula/color/{colorUid} -> [{uid, name, color_uid, content:[{name,
                                        ratio, density, rgb}], created_at, updated_at}]
  POST   api/multi_angle/simpleFormula  {color_uid, name, content:[{name, ratio, density, rgb}]}
                                        -> formula (owner of the colour's library only)
  GET    api/system/checkUpdate         platform=81&build=5 -> Versions {version, build, log,
                                        download_url, download_url2} when build < --build, else null
  GET    api/system/fileMD5             url=<download url, %-encoded or plain> -> "<md5, 32 lowercase hex>"
  GET    files/{name}                   the file's bytes (application/octet-stream, Content-Length)

Filters: "like:X" = contains X (case-insensitive); "mte:V" >= V; "lte:V" <= V (a bare date
yyyy-MM-dd bound covers that whole day); any other value = equal. They apply to the record field of
the same name. Dates are compared with created_at as stored (UTC).

Objects:
  library: {uid, name, remark, category, public, export, global (0/1), colors_count, account,
            created_at, updated_at}
  color:   the fields the client posts (name, color_library_uid, image, device_code, device_serial,
           device_alias, lab_light_source, lab_angle, remark, effect (only when posted),
           single_angle_colors) plus uid, created_at, updated_at and "angle" (see below).
  Times are UTC without zone, "yyyy-MM-dd HH:mm:ss" (CloudColorApi adds the local offset itself).
  "angle": the client posts the observer as "lab_angle" but reads "angle".
  This stand-in returns both (one line in color_out); CloudColorApi's two reads stay as they are.

Near colours (nearbyColors): ranked by the mean CIE 1976 ΔE*ab over the measurement modes that the
query and the stored colour both hold. Lab is computed here from the spectra (reflectance in %,
resampled to 400-700 nm at 10 nm) under D65 and the CIE 1964 10° observer, whatever light source
the colours name, so every colour is compared alike. Where either side has no usable spectrum for
a mode (lab_only, or spectral_data not wave_number long), the posted lab_data_l/a/b are used.
Colours sharing no mode are left out. de_total is that mean, rounded to 4 places.

Update files: the newer version is "V1.0.<build>"; download_url is files/UpgradePackage_V1.0.<b>.exe
(full, 64 KiB), download_url2 is files/UpgradePackage_V1.0.<b>_incremental.exe (16 KiB); both are
made at start from the version text (deterministic bytes), so their MD5 is the same each run.
"""

import argparse
import datetime
import hashlib
import json
import os
import sys
import threading
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

NEAR_LIMIT = 20

# CIE 1964 10° colour-matching functions and CIE D65 relative spectral power, 400..700 nm step 10.
WAVES = list(range(400, 701, 10))
X10 = [0.0191097, 0.084736, 0.204492, 0.314679, 0.383734, 0.370702, 0.302273, 0.195618, 0.080507,
       0.016172, 0.003816, 0.037465, 0.117749, 0.236491, 0.376772, 0.529826, 0.705224, 0.878655,
       1.01416, 1.11852, 1.12399, 1.03048, 0.856297, 0.647467, 0.431567, 0.268329, 0.152568,
       0.0812606, 0.0408508, 0.0199413, 0.00957688]
Y10 = [0.0020044, 0.008756, 0.021391, 0.038676, 0.062077, 0.089456, 0.128201, 0.18519, 0.253589,
       0.339133, 0.460777, 0.606741, 0.761757, 0.875211, 0.961988, 0.991761, 0.99734, 0.955552,
       0.868934, 0.777405, 0.658341, 0.527963, 0.398057, 0.283493, 0.179828, 0.107633, 0.060281,
       0.0318004, 0.0159051, 0.0077488, 0.00371774]
Z10 = [0.0860109, 0.389366, 0.972542, 1.55348, 1.96728, 1.9948, 1.74537, 1.31756, 0.772125,
       0.415254, 0.218502, 0.112044, 0.060709, 0.030451, 0.013676, 0.003988] + [0.0] * 15
D65 = [82.7549, 91.486, 93.4318, 86.6823, 104.865, 117.008, 117.812, 114.861, 115.923, 108.811,
       109.354, 107.802, 104.790, 107.689, 104.405, 104.046, 100.0, 96.3342, 95.788, 88.6856,
       90.0062, 89.5991, 87.6987, 83.2886, 83.6992, 80.0268, 80.2146, 82.2778, 78.2842, 69.7213,
       71.6091]
_K = 100.0 / sum(s * y for s, y in zip(D65, Y10))
WHITE = [_K * sum(s * c for s, c in zip(D65, cmf)) for cmf in (X10, Y10, Z10)]


def now_text():
    return datetime.datetime.now(datetime.timezone.utc).strftime("%Y-%m-%d %H:%M:%S")


def new_uid():
    return uuid.uuid4().hex


class ApiError(Exception):
    def __init__(self, code, msg):
        super().__init__(msg)
        self.code = code
        self.msg = msg


# ---------------------------------------------------------------- colour maths for nearbyColors

def resample(info):
    """Spectrum (dict spectral_info) -> reflectance 0..1 on WAVES, or None when unusable."""
    if not isinstance(info, dict) or info.get("lab_only"):
        return None
    data = info.get("spectral_data")
    try:
        start, count, step = float(info["wave_start"]), int(info["wave_number"]), float(info["wave_interval"])
        data = [float(v) for v in data]
    except (KeyError, TypeError, ValueError):
        return None
    if count < 2 or step <= 0 or len(data) != count:
        return None
    out = []
    for w in WAVES:
        pos = min(max((w - start) / step, 0.0), count - 1.0)
        i = min(int(pos), count - 2)
        out.append((data[i] + (data[i + 1] - data[i]) * (pos - i)) / 100.0)
    return out


def lab_of_spectrum(refl):
    xyz = [_K * sum(s * c * r for s, c, r in zip(D65, cmf, refl)) for cmf in (X10, Y10, Z10)]

    def f(t):
        return t ** (1.0 / 3.0) if t > (6.0 / 29.0) ** 3 else t / (3.0 * (6.0 / 29.0) ** 2) + 4.0 / 29.0

    fx, fy, fz = (f(v / n) for v, n in zip(xyz, WHITE))
    return 116.0 * fy - 16.0, 500.0 * (fx - fy), 200.0 * (fy - fz)


def modes_of(color):
    """measurement_mode -> (Lab from spectrum or None, posted Lab or None)."""
    out = {}
    for single in color.get("single_angle_colors") or []:
        if not isinstance(single, dict) or "measurement_mode" not in single:
            continue
        refl = resample(single.get("spectral_info"))
        try:
            posted = tuple(float(single[k]) for k in ("lab_data_l", "lab_data_a", "lab_data_b"))
        except (KeyError, TypeError, ValueError):
            posted = None
        out[single["measurement_mode"]] = (lab_of_spectrum(refl) if refl else None, posted)
    return out


def mean_delta_e(query_modes, color):
    diffs = []
    for mode, (spec_b, posted_b) in modes_of(color).items():
        if mode not in query_modes:
            continue
        spec_a, posted_a = query_modes[mode]
        a, b = (spec_a, spec_b) if spec_a and spec_b else (posted_a, posted_b)
        if a and b:
            diffs.append(sum((p - q) ** 2 for p, q in zip(a, b)) ** 0.5)
    return sum(diffs) / len(diffs) if diffs else None


# ---------------------------------------------------------------- store

class Store:
    """Accounts are made on sign-in; everything else is keyed by uid. One lock for all."""

    def __init__(self, path):
        self.path = path
        self.lock = threading.Lock()
        self.seq = 0
        self.tokens = {}        # token -> account
        self.libraries = {}     # uid -> library (with internal _seq)
        self.colors = {}        # uid -> color as posted + uid/times (+ _seq)
        self.formulas = {}      # uid -> formula (+ _seq)
        if path and os.path.exists(path):
            with open(path, encoding="utf-8") as f:
                saved = json.load(f)
            for name in ("tokens", "libraries", "colors", "formulas"):
                setattr(self, name, saved.get(name, {}))
            self.seq = saved.get("seq", 0)

    def save(self):
        if not self.path:
            return
        tmp = self.path + ".tmp"
        with open(tmp, "w", encoding="utf-8") as f:
            json.dump({"seq": self.seq, "tokens": self.tokens, "libraries": self.libraries,
                       "colors": self.colors, "formulas": self.formulas}, f, ensure_ascii=False)
        os.replace(tmp, self.path)

    def next_seq(self):
        self.seq += 1
        return self.seq

    # access rules
    def library(self, uid, account, write):
        lib = self.libraries.get(uid or "")
        if lib is None:
            raise ApiError(404, "颜色库不存在")
        if lib["account"] != account and (write or not (lib.get("public") == 1 or lib.get("global") == 1)):
            raise ApiError(403, "没有权限访问该颜色库")
        return lib

    def color(self, uid, account, write):
        color = self.colors.get(uid or "")
        if color is None:
            raise ApiError(404, "颜色不存在")
        self.library(color.get("color_library_uid"), account, write)
        return color


def public_view(record):
    return {k: v for k, v in record.items() if not k.startswith("_")}


def color_out(color):
    out = public_view(color)
    out["angle"] = color.get("lab_angle", 10)  # the client reads "angle"
    return out


def library_out(store, lib):
    out = public_view(lib)
    out["colors_count"] = sum(1 for c in store.colors.values() if c.get("color_library_uid") == lib["uid"])
    return out


def flag(value):
    return 1 if value in (1, True, "1", "true", "True") else 0


def newest_first(records):
    return sorted(records, key=lambda r: r.get("_seq", 0), reverse=True)


def matches(record, filters):
    for key, value in filters:
        field = record.get(key)
        field = "" if field is None else field
        if value.startswith("like:"):
            if value[5:].lower() not in str(field).lower():
                return False
        elif value.startswith("mte:") or value.startswith("lte:"):
            bound, upper = value[4:], value.startswith("lte:")
            if len(bound) == 10 and bound[4:5] == "-" and bound[7:8] == "-":
                bound += " 23:59:59" if upper else " 00:00:00"
            try:
                a, b = float(field), float(bound)
            except (TypeError, ValueError):
                a, b = str(field), bound
            if (a > b) if upper else (a < b):
                return False
        elif str(field) != value:
            return False
    return True


def parse_query(text):
    pairs = []
    for part in text.split("&"):
        if part:
            key, _, value = part.partition("=")
            pairs.append((unquote(key), unquote(value)))
    return pairs


def as_int(value, default):
    try:
        return int(value)
    except (TypeError, ValueError):
        return default


# ---------------------------------------------------------------- update files

def make_update_files(build):
    """name -> bytes for the newer version's full and incremental packages."""
    version = "V1.0.%d" % build
    files = {}
    for suffix, size in (("", 64 * 1024), ("_incremental", 16 * 1024)):
        name = "UpgradePackage_%s%s.exe" % (version, suffix)
        head = ("Cloud stand-in upgrade package %s%s\n" % (version, suffix)).encode("ascii")
        body, block = bytearray(head), head
        while len(body) < size:
            block = hashlib.sha256(block).digest()
            body += block
        files[name] = bytes(body[:size])
    return version, files


# ---------------------------------------------------------------- HTTP

class Handler(BaseHTTPRequestHandler):
    server_version = "CloudStandIn/1.0"
    protocol_version = "HTTP/1.1"  # keep-alive, and answers "Expect: 100-continue" (HttpWebRequest sends it)

    def do_GET(self):
        self.handle_call("GET")

    def do_POST(self):
        self.handle_call("POST")

    def do_PUT(self):
        self.handle_call("PUT")

    def do_DELETE(self):
        self.handle_call("DELETE")

    def send_bytes(self, status, data, content_type):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def handle_call(self, method):
        # http.server reads the request line as Latin-1; raw (not %-encoded) UTF-8 is undone here.
        split = urlsplit(self.path.encode("iso-8859-1").decode("utf-8", "replace"))
        parts = [unquote(p) for p in split.path.split("/") if p]
        query = parse_query(split.query)
        length = as_int(self.headers.get("Content-Length"), 0)
        raw = self.rfile.read(length) if length > 0 else b""
        if parts[:1] == ["files"] and method == "GET":
            data = self.server.files.get("/".join(parts[1:]))
            if data is None:
                self.send_bytes(404, b"not found\n", "text/plain")
            else:
                self.send_bytes(200, data, "application/octet-stream")
            return
        try:
            body = {}
            if method in ("POST", "PUT"):
                try:
                    body = json.loads(raw.decode("utf-8")) if raw.strip() else {}
                except (UnicodeDecodeError, ValueError):
                    raise ApiError(400, "请求数据格式错误")
                if not isinstance(body, dict):
                    raise ApiError(400, "请求数据格式错误")
            envelope = {"code": 0, "msg": "", "data": self.route(method, parts, query, body)}
        except ApiError as e:
            envelope = {"code": e.code, "msg": e.msg, "data": None}
        self.send_bytes(200, json.dumps(envelope, ensure_ascii=False).encode("utf-8"),
                        "application/json; charset=utf-8")

    def account(self, store):
        auth = self.headers.get("Authorization") or ""
        token = auth[7:].strip() if auth.startswith("Bearer ") else ""
        account = store.tokens.get(token) if token else None
        if not account:
            raise ApiError(401, "请先登录")
        return account

    def route(self, method, parts, query, body):
        store = self.server.store
        if parts[:1] != ["api"]:
            raise ApiError(404, "接口不存在")
        path = "/".join(parts[1:3])
        rest = parts[3:]
        if method == "POST" and parts[1:] == ["login"]:
            return self.login(store, body)
        if path == "system/checkUpdate" and method == "GET" and not rest:
            return self.check_update(dict(query))
        if path == "system/fileMD5" and method == "GET" and not rest:
            return self.file_md5(dict(query))
        with store.lock:
            account = self.account(store)
            result = self.cloud(store, account, method, path, rest, query, body)
            if method != "GET":
                store.save()
            return result

    def login(self, store, body):
        account, password = str(body.get("account") or ""), str(body.get("password") or "")
        if not account.strip() or not password:
            raise ApiError(400, "账号或密码不能为空")
        token = hashlib.sha256(("%s:%s" % (account, uuid.uuid4().hex)).encode("utf-8")).hexdigest()
        with store.lock:
            store.tokens[token] = account
            store.save()
        return {"token": token, "account": account}

    def base_url(self):
        return "http://%s/" % (self.headers.get("Host") or "127.0.0.1:%d" % self.server.server_port)

    def check_update(self, query):
        if as_int(query.get("build"), 0) >= self.server.build:
            return None
        base = self.base_url()
        name = "UpgradePackage_%s.exe" % self.server.version
        return {
            "version": self.server.version,
            "build": self.server.build,
            "log": "1. 新增云端色彩库近似色查找\n2. 修复若干已知问题",
            "download_url": base + "files/" + name,
            "download_url2": base + "files/" + name.replace(".exe", "_incremental.exe"),
        }

    def file_md5(self, query):
        url = query.get("url") or ""
        name = urlsplit(url).path.rsplit("/", 1)[-1] if "/files/" in url else ""
        data = self.server.files.get(name)
        if data is None:
            raise ApiError(404, "文件不存在")
        return hashlib.md5(data).hexdigest()

    def cloud(self, store, account, method, path, rest, query, body):
        if path == "multi_angle/privateColorLibrary" or path == "multi_angle/publicColorLibrary":
            if method == "GET" and not rest:
                own = path.endswith("privateColorLibrary")
                libs = [lib for lib in store.libraries.values()
                        if (lib["account"] == account) == own
                        and (own or lib.get("public") == 1 or lib.get("global") == 1)]
                return [library_out(store, lib) for lib in newest_first(libs) if matches(lib, query)]
            if path.endswith("privateColorLibrary"):
                if method == "POST" and not rest:
                    if not str(body.get("name") or "").strip():
                        raise ApiError(400, "颜色库名称不能为空")
                    lib = {"uid": new_uid(), "account": account, "_seq": store.next_seq(),
                           "created_at": now_text()}
                    self.fill_library(lib, body)
                    store.libraries[lib["uid"]] = lib
                    return library_out(store, lib)
                if method == "PUT" and len(rest) == 1:
                    lib = store.library(rest[0], account, True)
                    if "name" in body and not str(body.get("name") or "").strip():
                        raise ApiError(400, "颜色库名称不能为空")
                    self.fill_library(lib, body)
                    return 1
                if method == "DELETE" and len(rest) == 1:
                    lib = store.library(rest[0], account, True)
                    for uid in [u for u, c in store.colors.items() if c.get("color_library_uid") == lib["uid"]]:
                        self.drop_color(store, uid)
                    del store.libraries[lib["uid"]]
                    return 1
        if path == "multi_angle/color":
            if method == "GET" and not rest:
                filters = [(k, v) for k, v in query if k not in ("color_library_uid", "_page", "_limit")]
                params = dict(query)
                lib = store.library(params.get("color_library_uid"), account, False)
                found = [c for c in newest_first(store.colors.values())
                         if c.get("color_library_uid") == lib["uid"] and matches(c, filters)]
                page, limit = max(as_int(params.get("_page"), 1), 1), as_int(params.get("_limit"), 0)
                shown = found[(page - 1) * limit:page * limit] if limit > 0 else found
                return {"data": [color_out(c) for c in shown], "count": len(found)}
            if method == "POST" and not rest:
                lib = store.library(body.get("color_library_uid"), account, True)
                if not isinstance(body.get("single_angle_colors", []), list):
                    raise ApiError(400, "请求数据格式错误")
                stamp = now_text()
                color = dict(body, uid=new_uid(), created_at=stamp, updated_at=stamp, _seq=store.next_seq())
                color.pop("angle", None)
                color.setdefault("single_angle_colors", [])
                store.colors[color["uid"]] = color
                lib["updated_at"] = stamp
                return color_out(color)
            if method == "DELETE" and len(rest) == 1:
                color = store.color(rest[0], account, True)
                store.libraries[color["color_library_uid"]]["updated_at"] = now_text()
                self.drop_color(store, color["uid"])
                return 1
        if path == "multi_angle/colorLibrary" and method == "POST" and rest == ["nearbyColors"]:
            uids = body.get("libraries") or []
            if not isinstance(uids, list):
                raise ApiError(400, "请求数据格式错误")
            libs = {store.library(uid, account, False)["uid"] for uid in uids}
            query_modes = modes_of(body)
            ranked = []
            for color in store.colors.values():
                if color.get("color_library_uid") in libs:
                    de = mean_delta_e(query_modes, color)
                    if de is not None:
                        ranked.append((de, color.get("_seq", 0), color))
            ranked.sort(key=lambda r: (r[0], -r[1]))
            return [dict(color_out(c), de_total=round(de, 4)) for de, _, c in ranked[:NEAR_LIMIT]]
        if path == "multi_angle/simpleFormula":
            if method == "GET" and len(rest) == 2 and rest[0] == "color":
                color = store.color(rest[1], account, False)
                found = [f for f in store.formulas.values() if f["color_uid"] == color["uid"]]
                return [public_view(f) for f in sorted(found, key=lambda f: f.get("_seq", 0))]
            if method == "POST" and not rest:
                color = store.color(body.get("color_uid"), account, True)
                content = body.get("content")
                if not str(body.get("name") or "").strip() or not isinstance(content, list):
                    raise ApiError(400, "配方名称和内容不能为空")
                items = []
                for item in content:
                    try:
                        items.append({"name": str(item["name"]), "ratio": float(item["ratio"]),
                                      "density": float(item["density"]), "rgb": str(item["rgb"])})
                    except (KeyError, TypeError, ValueError):
                        raise ApiError(400, "配方内容格式错误")
                stamp = now_text()
                formula = {"uid": new_uid(), "color_uid": color["uid"], "name": str(body["name"]),
                           "content": items, "created_at": stamp, "updated_at": stamp,
                           "_seq": store.next_seq()}
                store.formulas[formula["uid"]] = formula
                return public_view(formula)
        raise ApiError(404, "接口不存在")

    @staticmethod
    def fill_library(lib, body):
        for key in ("name", "remark", "category"):
            if key in body or key not in lib:
                lib[key] = "" if body.get(key) is None else str(body.get(key))
        for key in ("public", "export", "global"):
            if key in body or key not in lib:
                lib[key] = flag(body.get(key))
        lib["updated_at"] = now_text()

    @staticmethod
    def drop_color(store, uid):
        for fid in [f for f, formula in store.formulas.items() if formula["color_uid"] == uid]:
            del store.formulas[fid]
        del store.colors[uid]


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the cloud colour service (see the file's header).")
    parser.add_argument("--port", type=int, default=as_int(os.environ.get("MULTIANGLE_CLOUD_PORT"), 8765),
                        help="port on 127.0.0.1 (default: $MULTIANGLE_CLOUD_PORT or 8765; 0 = any free one)")
    parser.add_argument("--store", help="JSON file that keeps the store across restarts (default: memory only)")
    parser.add_argument("--build", type=int, default=6, help="build number of the newer version it offers (default 6)")
    args = parser.parse_args()

    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.store = Store(args.store)
    server.build = args.build
    server.version, server.files = make_update_files(args.build)
    print("cloud stand-in listening on http://127.0.0.1:%d/" % server.server_port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        server.server_close()


if __name__ == "__main__":
    sys.exit(main())
