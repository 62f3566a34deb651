#!/usr/bin/env python3
"""Stand-ins for the servers Multimedia_Win talks to, for runs and tests on this machine.

- SQL Server (TDS 7.4 on 127.0.0.1:1433): runs the program's statements on SQLite after plain
  rewrites, with the tables from sql/NumberM.sql and the sample data in sample_data.sql; the
  stored procedures and the NEWCOLDATA function the program calls are this file's own code.
- The web service (SOAP 1.1 on 127.0.0.1:8080): Return_BoardImage(kind, file) and
  Return_BKImage(name) answer with the bytes of that file in images/ (blank placeholders).
- The ticket printer (TCP 127.0.0.1:9100): text arriving in code page 950 is appended to the log
  named by PRINTER_LOG (default /tmp/multimedia_win_printer.log).

Run: python3 stubs/server.py   (it prints "ready" once all three listen)
"""
import base64
import datetime
import http.server
import os
import re
import socketserver
import sqlite3
import struct
import threading
import xml.etree.ElementTree as ET

HERE = os.path.dirname(os.path.abspath(__file__))
SCHEMA = os.path.join(HERE, '..', 'sql', 'NumberM.sql')
IMAGES = os.path.join(HERE, 'images')
PRINTER_LOG = os.environ.get('PRINTER_LOG', '/tmp/multimedia_win_printer.log')

# ---------------------------------------------------------------- database

db = sqlite3.connect(':memory:', check_same_thread=False, isolation_level=None)
lock = threading.Lock()
with open(SCHEMA, encoding='utf-8') as f:
    schema = f.read()
db.executescript(schema)
with open(os.path.join(HERE, 'sample_data.sql'), encoding='utf-8') as f:
    db.executescript(f.read())
# BIT and INT columns go out as BITN and INTN, everything else as NVARCHAR.
COLUMN_KIND = {name.upper(): kind.lower() for name, kind in re.findall(r'(\w+)\s+(BIT|INT)\b', schema)}


def today():
    return datetime.date.today().strftime('%Y-%m-%d')


def one(sql, *args):
    return db.execute(sql, args).fetchone()


def split_ids(ids):
    """Project ids are ten characters each, joined by one separator character."""
    ids = ids or ''
    return [ids[i:i + 10] for i in range(0, len(ids), 11)]


def project_name(np_id):
    row = one('SELECT NP_NAME FROM BS_NUMBERPROJECT WHERE NP_ID = ?', np_id)
    return row[0] if row else ''


def waiting(ids, date):
    marks = ','.join('?' * len(ids))
    return one('SELECT COUNT(*) FROM RUN_GETRECORD WHERE GET_DATE = ? AND USE_CODE = 0 AND NP_ID IN (%s)' % marks,
               date, *ids)[0]


def last_called(panel_no, date):
    return one('SELECT NP_ID, SNUMBER FROM RUN_GETRECORD WHERE USE_PANEL_NO = ? AND GET_DATE = ? AND USE_CODE = 1 '
               'ORDER BY GET_TIME DESC LIMIT 1', panel_no, date)


def new_col_data(ids):
    return ','.join(project_name(i) for i in split_ids(ids))


db.create_function('NEWCOLDATA', 1, new_col_data)

NUMBER_COLUMNS = [('GET_NPID', 'str'), ('GET_SNUMBER', 'int'), ('WAITQTY', 'int')]


def get_numberrecord(panel_no, date, use_panel_no, support=False):
    """Calls the earliest waiting ticket of the panel's project (or its support projects) today.
    GET_NPID carries the project's name, which the counter shows as 站台名稱 and on its board."""
    panel = one('SELECT NPID, SUPPORT_NPID FROM BS_DISPLAYSET WHERE PANEL_NO = ?', panel_no)
    if panel is None:
        return NUMBER_COLUMNS, []
    ids = split_ids(panel[1]) if support else [panel[0]]
    marks = ','.join('?' * len(ids))
    ticket = one('SELECT rowid, NP_ID, SNUMBER FROM RUN_GETRECORD WHERE GET_DATE = ? AND USE_CODE = 0 '
                 'AND NP_ID IN (%s) ORDER BY GET_TIME, SNUMBER LIMIT 1' % marks, date, *ids)
    if ticket is None:
        return NUMBER_COLUMNS, []
    db.execute('UPDATE RUN_GETRECORD SET USE_CODE = 1, USE_PANEL_NO = ? WHERE rowid = ?', (use_panel_no, ticket[0]))
    return NUMBER_COLUMNS, [(project_name(ticket[1]), ticket[2], waiting(ids, date))]


def get_numberrecord_support(panel_no, date, use_panel_no):
    return get_numberrecord(panel_no, date, use_panel_no, True)


def getpaneldata(panel_no):
    panel = one('SELECT NPID FROM BS_DISPLAYSET WHERE PANEL_NO = ?', panel_no)
    if panel is None:
        return [('RETURN_TXT', 'str')], []
    called = last_called(panel_no, today())
    text = '%s,%s,%s,%s' % (panel_no, project_name(panel[0]), called[1] if called else 0, waiting([panel[0]], today()))
    return [('RETURN_TXT', 'str')], [(text,)]


def get_panelstatus(panel_no):
    rows = []
    for number, no, npid in db.execute("SELECT ANUMBER, PANEL_NO, NPID FROM BS_DISPLAYSET "
                                       "WHERE SHOW_KIND IN ('01', '02') ORDER BY ANUMBER").fetchall():
        called = last_called(no, today())
        rows.append((number, project_name(npid), project_name(called[0]) if called else 'NONE',
                     '%05d' % (called[1] if called else 0), waiting([npid], today())))
    return [('ANUMBER', 'str'), ('NP_NAME', 'str'), ('NOW_NP_NAME', 'str'), ('NOW_NUMBER', 'str'),
            ('WAITQTY', 'int')], rows


def return_numberproject(panel_id):
    return [('NP_ID', 'str'), ('NP_NAME', 'str')], db.execute(
        'SELECT NP_ID, NP_NAME FROM BS_NUMBERPROJECT ORDER BY NP_ID').fetchall()


PROCEDURES = {
    'GET_NUMBERRECORD': get_numberrecord,
    'GET_NUMBERRECORD_SUPPORT': get_numberrecord_support,
    'GETPANELDATA': getpaneldata,
    'GET_PANELSTATUS': get_panelstatus,
    'RETURN_NUMBERPROJECT': return_numberproject,
}


def split_statements(sql):
    parts, current, quoted = [], '', False
    for ch in sql:
        if ch == "'":
            quoted = not quoted
        if ch == ';' and not quoted:
            parts.append(current)
            current = ''
        else:
            current += ch
    return [p for p in parts + [current] if p.strip()]


def rewrite(sql):
    sql = re.sub(r'(?i)(\[?NumberM\]?\.)?\[?dbo\]?\.', '', sql)
    sql = re.sub(r'(?i)\bISNULL\(', 'IFNULL(', sql)
    sql = re.sub(r"\bN'", "'", sql)
    top = re.match(r'(?is)^(\s*SELECT\s+)TOP\s*\(?(\d+)\)?(.*)$', sql)
    if top:
        sql = '%s%s LIMIT %s' % (top.group(1), top.group(3).rstrip(), top.group(2))
    return sql


def execute(sql, params):
    """Runs one statement; gives (columns, rows) for a result set or (None, row count)."""
    exec_call = re.match(r'(?is)^\s*EXEC(?:UTE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?\s*(.*?)\s*$', sql)
    if exec_call:
        name = exec_call.group(1).upper()
        if name not in PROCEDURES:
            raise sqlite3.OperationalError("Could not find stored procedure '%s'." % name)
        args = [a.strip() for a in exec_call.group(2).split(',') if a.strip()]
        return PROCEDURES[name](*[params[a] if a.startswith('@') else a.strip("'") for a in args])
    before = db.total_changes
    cursor = db.execute(rewrite(sql), {k.lstrip('@'): v for k, v in params.items()})
    if cursor.description is None:
        return None, db.total_changes - before
    rows = cursor.fetchall()
    columns = []
    for i, d in enumerate(cursor.description):
        kind = COLUMN_KIND.get(d[0].upper())
        if kind is None:
            values = [r[i] for r in rows if r[i] is not None]
            kind = 'int' if values and all(isinstance(v, int) for v in values) else 'str'
        columns.append((d[0], kind))
    return columns, rows


# ---------------------------------------------------------------- TDS

COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
PACKET = 4096


def b_varchar(text):
    return bytes([len(text)]) + text.encode('utf-16-le')


def done(status, curcmd=0, count=0):
    return bytes([0xFD]) + struct.pack('<HHQ', status, curcmd, count)


def colmetadata(columns):
    out = bytearray([0x81]) + struct.pack('<H', len(columns))
    for name, kind in columns:
        out += struct.pack('<IH', 0, 1)
        if kind == 'int':
            out += bytes([0x26, 4])
        elif kind == 'bit':
            out += bytes([0x68, 1])
        else:
            out += bytes([0xE7]) + struct.pack('<H', 8000) + COLLATION
        out += b_varchar(name)
    return out


def row(columns, values):
    out = bytearray([0xD1])
    for (name, kind), v in zip(columns, values):
        if v is None:
            out += b'\x00' if kind in ('int', 'bit') else b'\xff\xff'
        elif kind == 'int':
            out += bytes([4]) + struct.pack('<i', int(v))
        elif kind == 'bit':
            out += bytes([1, 0 if str(v) in ('0', 'False', 'false') else 1])
        else:
            data = str(v).encode('utf-16-le')
            out += struct.pack('<H', len(data)) + data
    return out


def error(message):
    body = struct.pack('<iBB', 50000, 1, 16) + struct.pack('<H', len(message)) + message.encode('utf-16-le')
    body += b'\x00\x00' + struct.pack('<i', 1)
    return bytes([0xAA]) + struct.pack('<H', len(body)) + body


def prelogin_reply():
    options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, b'\x02'), (0x02, b'\x00'), (0x03, b''), (0x04, b'\x00')]
    offset = len(options) * 5 + 1
    head, data = bytearray(), bytearray()
    for token, value in options:
        head += struct.pack('>BHH', token, offset + len(data), len(value))
        data += value
    return bytes(head) + b'\xff' + bytes(data)


def login_reply():
    prog = 'Microsoft SQL Server'
    ack = bytes([1, 0x74, 0, 0, 4]) + b_varchar(prog) + bytes([15, 0, 0x07, 0xD0])
    database = b'\x01' + b_varchar('NumberM') + b_varchar('master')
    return (bytes([0xE3]) + struct.pack('<H', len(database)) + database +
            bytes([0xE3, 0x08, 0x00, 0x07, 0x05]) + COLLATION + b'\x00' +
            bytes([0xAD]) + struct.pack('<H', len(ack)) + ack + done(0))


def read_value(data, pos):
    kind = data[pos]
    pos += 1
    if kind in (0xE7, 0xEF, 0xA7, 0xAF):
        maxlen = struct.unpack_from('<H', data, pos)[0]
        pos += 7
        codec = 'utf-16-le' if kind in (0xE7, 0xEF) else 'cp950'
        if maxlen == 0xFFFF:
            total = struct.unpack_from('<Q', data, pos)[0]
            pos += 8
            if total == 0xFFFFFFFFFFFFFFFF:
                return None, pos
            raw = bytearray()
            while True:
                size = struct.unpack_from('<I', data, pos)[0]
                pos += 4
                if size == 0:
                    return raw.decode(codec), pos
                raw += data[pos:pos + size]
                pos += size
        size = struct.unpack_from('<H', data, pos)[0]
        pos += 2
        if size == 0xFFFF:
            return None, pos
        return data[pos:pos + size].decode(codec), pos + size
    if kind in (0x26, 0x68, 0x6F, 0x6D):
        size = data[pos + 1]
        raw = data[pos + 2:pos + 2 + size]
        pos += 2 + size
        if size == 0:
            return None, pos
        if kind == 0x6D:
            return struct.unpack('<d' if size == 8 else '<f', raw)[0], pos
        if kind == 0x6F:
            days, ticks = struct.unpack('<iI', raw)
            value = datetime.datetime(1900, 1, 1) + datetime.timedelta(days=days, milliseconds=ticks * 10 / 3)
            return value.strftime('%Y-%m-%d %H:%M:%S.%f')[:23], pos
        return int.from_bytes(raw, 'little', signed=kind == 0x26), pos
    raise ValueError('parameter type 0x%02X is not handled' % kind)


def parse_rpc(data):
    """sp_executesql: the statement, its declarations, then the named parameters."""
    pos = struct.unpack_from('<I', data, 0)[0]
    name_length = struct.unpack_from('<H', data, pos)[0]
    pos += 2 + (2 if name_length == 0xFFFF else name_length * 2) + 2
    values, params = [], {}
    while pos < len(data):
        length = data[pos]
        name = data[pos + 1:pos + 1 + length * 2].decode('utf-16-le')
        pos += 1 + length * 2 + 1
        value, pos = read_value(data, pos)
        values.append(value)
        if len(values) > 2:
            params[name] = value
    return values[0], params


CURCMD = {'INSERT': 0xC3, 'DELETE': 0xC4, 'UPDATE': 0xC5}


def answer(sql, params):
    out = bytearray()
    statements = split_statements(sql)
    with lock:
        for i, statement in enumerate(statements):
            more = 0x01 if i < len(statements) - 1 else 0
            try:
                columns, rows = execute(statement, params)
            except Exception as e:
                return bytes(out + error(str(e)) + done(0x02))
            if columns is None:
                word = statement.split()[0].upper()
                out += done(0x10 | more, CURCMD.get(word, 0xC1), rows)
            else:
                out += colmetadata(columns)
                for r in rows:
                    out += row(columns, r)
                out += done(0x10 | more, 0xC1, len(rows))
    return bytes(out)


class TdsHandler(socketserver.BaseRequestHandler):
    def read(self, size):
        data = bytearray()
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                return None
            data += chunk
        return bytes(data)

    def message(self):
        data = bytearray()
        while True:
            header = self.read(8)
            if header is None:
                return None, None
            body = self.read(struct.unpack('>H', header[2:4])[0] - 8)
            if body is None:
                return None, None
            data += body
            if header[1] & 0x01:
                return header[0], bytes(data)

    def send(self, payload):
        chunks = [payload[i:i + PACKET - 8] for i in range(0, len(payload), PACKET - 8)] or [b'']
        for number, chunk in enumerate(chunks):
            last = number == len(chunks) - 1
            self.request.sendall(struct.pack('>BBHHBB', 0x04, 1 if last else 0, len(chunk) + 8, 0, (number + 1) % 256, 0) + chunk)

    def handle(self):
        while True:
            kind, data = self.message()
            if kind is None:
                return
            if kind == 0x12:
                self.send(prelogin_reply())
            elif kind == 0x10:
                self.send(login_reply())
            elif kind == 0x01:
                sql = data[struct.unpack_from('<I', data, 0)[0]:].decode('utf-16-le')
                self.send(answer(sql, {}))
            elif kind == 0x03:
                try:
                    sql, params = parse_rpc(data)
                except Exception as e:
                    self.send(error(str(e)) + done(0x02))
                    continue
                self.send(answer(sql, params))
            elif kind == 0x06:
                self.send(done(0x20))
            else:
                self.send(done(0))


# ---------------------------------------------------------------- web service

SOAP = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
        '<soap:Body><{0}Response xmlns="http://tempuri.org/">{1}</{0}Response></soap:Body></soap:Envelope>')


class SoapHandler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        call = next(iter(ET.fromstring(body).find('{http://schemas.xmlsoap.org/soap/envelope/}Body')))
        method = call.tag.split('}')[-1]
        args = {child.tag.split('}')[-1]: child.text or '' for child in call}
        if method == 'Return_BoardImage':
            path = os.path.join(IMAGES, os.path.basename(args.get('kind', '')), os.path.basename(args.get('file', '')))
        else:
            path = os.path.join(IMAGES, 'Background', os.path.basename(args.get('name', '')))
        result = ''
        if os.path.isfile(path):
            with open(path, 'rb') as f:
                result = '<{0}Result>{1}</{0}Result>'.format(method, base64.b64encode(f.read()).decode())
        reply = SOAP.format(method, result).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)

    def log_message(self, *args):
        pass


# ---------------------------------------------------------------- ticket printer

class PrinterHandler(socketserver.BaseRequestHandler):
    def handle(self):
        data = bytearray()
        while True:
            chunk = self.request.recv(4096)
            if not chunk:
                break
            data += chunk
        # ESC d 2 is the feed command that ends every ticket.
        text = bytes(data).replace(b'\x1b\x64\x02', b'').decode('cp950', errors='replace')
        with open(PRINTER_LOG, 'a', encoding='utf-8') as f:
            f.write(text + '\n')


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == '__main__':
    servers = [Server(('127.0.0.1', 1433), TdsHandler), Server(('127.0.0.1', 9100), PrinterHandler),
               http.server.ThreadingHTTPServer(('127.0.0.1', 8080), SoapHandler)]
    for s in servers[1:]:
        threading.Thread(target=s.serve_forever, daemon=True).start()
    print('ready', flush=True)
    servers[0].serve_forever()
