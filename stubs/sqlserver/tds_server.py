#!/usr/bin/env python3
"""Stand-in for a SQL Server: speaks TDS 7.4 on 127.0.0.1 and hands the SQL to SQLite.

It is a small replacement for the lab's server, enough for System.Data.SqlClient: PRELOGIN
(no encryption), LOGIN7 for any user, SQL batches and sp_executesql calls with parameters
(strings, integers, floats, bits and datetimes), results as NVARCHAR(MAX), BIGINT, FLOAT and NULL columns, and an ERROR token when SQLite refuses
a statement. T-SQL's "TOP n" becomes SQLite's LIMIT and a "(MAX)" length is dropped.

    tds_server.py DATABASE_FILE [--port 1433] [--init SCRIPT.sql ...]

Standard library only.
"""
import argparse
import datetime
import re
import socketserver
import sqlite3
import struct

PACKET_SIZE = 4096
# SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, comparison flags, sort id 52.
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
DONE_MORE, DONE_ERROR, DONE_COUNT = 0x01, 0x02, 0x10
PLP_NULL, PLP_UNKNOWN = 0xFFFFFFFFFFFFFFFF, 0xFFFFFFFFFFFFFFFE


def b_varchar(text):
    return bytes([len(text)]) + text.encode("utf-16-le")


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def translate(sql):
    """T-SQL to SQLite: SELECT TOP n ... becomes SELECT ... LIMIT n; NVARCHAR(MAX) loses (MAX)."""
    sql = re.sub(r"\(\s*MAX\s*\)", "", sql, flags=re.I)
    match = re.match(r"(\s*SELECT\s+)TOP\s+\(?(\d+)\)?\s+", sql, re.I)
    if match:
        body = sql[match.end():].rstrip().rstrip(";")
        sql = "%s%s LIMIT %s" % (match.group(1), body, match.group(2))
    return sql


class Reader:
    """Reads the fields of one client message."""

    def __init__(self, data):
        self.data, self.pos = data, 0

    def take(self, count):
        chunk = self.data[self.pos:self.pos + count]
        self.pos += count
        return chunk

    def unpack(self, fmt):
        return struct.unpack(fmt, self.take(struct.calcsize(fmt)))[0]

    def text(self, chars):
        return self.take(chars * 2).decode("utf-16-le")

    def skip_all_headers(self):
        total = self.unpack("<I")
        self.pos += total - 4

    def plp(self):
        total = self.unpack("<Q")
        if total == PLP_NULL:
            return None
        parts = []
        while True:
            size = self.unpack("<I")
            if size == 0:
                return b"".join(parts)
            parts.append(self.take(size))

    def parameter(self):
        """One RPC parameter: its name and its value as Python data."""
        name = self.text(self.unpack("<B"))
        self.unpack("<B")  # status flags
        kind = self.unpack("<B")
        if kind in (0xE7, 0xEF, 0xA7, 0xAF):  # NVARCHAR, NCHAR, VARCHAR, CHAR
            size = self.unpack("<H")
            self.take(5)
            if size == 0xFFFF:
                raw = self.plp()
            else:
                length = self.unpack("<H")
                raw = None if length == 0xFFFF else self.take(length)
            wide = kind in (0xE7, 0xEF)
            value = None if raw is None else raw.decode("utf-16-le" if wide else "latin-1")
        elif kind in (0x63, 0x23):  # NTEXT, TEXT
            self.unpack("<I")
            self.take(5)
            length = self.unpack("<i")
            raw = None if length < 0 else self.take(length)
            value = None if raw is None else raw.decode("utf-16-le" if kind == 0x63 else "latin-1")
        elif kind in (0x26, 0x6D, 0x68):  # INTN, FLTN, BITN
            self.unpack("<B")
            length = self.unpack("<B")
            raw = self.take(length)
            if length == 0:
                value = None
            elif kind == 0x6D:
                value = struct.unpack("<d" if length == 8 else "<f", raw)[0]
            else:
                value = int.from_bytes(raw, "little", signed=True)
        elif kind == 0x6F:  # DATETIMN: days since 1900 and 1/300 s, or days and minutes
            self.unpack("<B")
            length = self.unpack("<B")
            if length == 0:
                value = None
            else:
                days, time = struct.unpack("<iI" if length == 8 else "<HH", self.take(length))
                since = datetime.timedelta(days=days, seconds=time / 300 if length == 8 else time * 60)
                value = (datetime.datetime(1900, 1, 1) + since).isoformat(" ", "milliseconds")
        else:
            raise ValueError("parameter type 0x%02X is not supported" % kind)
        return name, value


def column_kind(values):
    present = [v for v in values if v is not None]
    if present and all(isinstance(v, int) for v in present):
        return "int"
    if present and all(isinstance(v, (int, float)) for v in present):
        return "float"
    return "text"


def colmetadata(names, kinds):
    out = bytearray(b"\x81" + struct.pack("<H", len(names)))
    for name, kind in zip(names, kinds):
        out += struct.pack("<IH", 0, 0x0001)  # user type; flags: nullable
        if kind == "int":
            out += b"\x26\x08"
        elif kind == "float":
            out += b"\x6D\x08"
        else:
            out += b"\xE7\xFF\xFF" + COLLATION
        out += b_varchar(name)
    return out


def row(values, kinds):
    out = bytearray(b"\xD1")
    for value, kind in zip(values, kinds):
        if kind == "text":
            if value is None:
                out += struct.pack("<Q", PLP_NULL)
            else:
                data = str(value).encode("utf-16-le")
                out += struct.pack("<QI", len(data), len(data)) + data if data else struct.pack("<Q", 0)
                out += struct.pack("<I", 0)
        elif value is None:
            out += b"\x00"
        elif kind == "int":
            out += b"\x08" + struct.pack("<q", value)
        else:
            out += b"\x08" + struct.pack("<d", float(value))
    return out


def done(token, status, count=0):
    return bytes([token]) + struct.pack("<HHQ", status, 0, count)


def error(message):
    body = struct.pack("<iBB", 50000, 1, 16) + us_varchar(message) + b_varchar("tds-stand-in")
    body += b_varchar("") + struct.pack("<i", 1)
    return b"\xAA" + struct.pack("<H", len(body)) + body


class Session(socketserver.BaseRequestHandler):
    def handle(self):
        self.db = sqlite3.connect(self.server.database, isolation_level=None)
        try:
            while True:
                message = self.receive()
                if message is None:
                    return
                kind, data = message
                if kind == 0x12:
                    self.send(self.prelogin())
                elif kind == 0x10:
                    self.send(self.login())
                elif kind == 0x01:
                    reader = Reader(data)
                    reader.skip_all_headers()
                    self.send(self.run(reader.text((len(data) - reader.pos) // 2), {}, False))
                elif kind == 0x03:
                    self.send(self.rpc(Reader(data)))
                elif kind == 0x06:
                    self.send(done(0xFD, 0x20))
        finally:
            self.db.close()

    def receive(self):
        """One whole client message (its packets joined) as (type, payload), None at the end."""
        kind, payload = None, bytearray()
        while True:
            header = self.read(8)
            if header is None:
                return None
            kind, status, length = struct.unpack(">BBH", header[:4])
            body = self.read(length - 8)
            if body is None:
                return None
            payload += body
            if status & 0x01:
                return kind, bytes(payload)

    def read(self, count):
        data = bytearray()
        while len(data) < count:
            chunk = self.request.recv(count - len(data))
            if not chunk:
                return None
            data += chunk
        return bytes(data)

    def send(self, payload):
        """Sends a reply as tabular-result packets no larger than the packet size."""
        size = PACKET_SIZE - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        for number, chunk in enumerate(chunks):
            last = number == len(chunks) - 1
            header = struct.pack(">BBHHBB", 0x04, 0x01 if last else 0x00, len(chunk) + 8, 0, (number + 1) % 256, 0)
            self.request.sendall(header + chunk)

    @staticmethod
    def prelogin():
        # VERSION, ENCRYPTION (not supported), INSTOPT (instance ok), THREADID, MARS (off).
        options = [(0x00, bytes([16, 0, 0x07, 0xD0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"),
                   (0x03, b""), (0x04, b"\x00")]
        offset = len(options) * 5 + 1
        table, data = bytearray(), bytearray()
        for token, value in options:
            table += struct.pack(">BHH", token, offset + len(data), len(value))
            data += value
        return bytes(table + b"\xFF" + data)

    @staticmethod
    def login():
        def envchange(kind, new, old):
            body = bytes([kind]) + new + old
            return b"\xE3" + struct.pack("<H", len(body)) + body

        out = envchange(1, b_varchar("lab"), b_varchar("master"))
        out += envchange(7, bytes([len(COLLATION)]) + COLLATION, b"\x00")
        out += envchange(4, b_varchar(str(PACKET_SIZE)), b_varchar(str(PACKET_SIZE)))
        ack = b"\x01" + struct.pack(">I", 0x74000004) + b_varchar("SQLite TDS stand-in") + bytes([16, 0, 0, 0])
        out += b"\xAD" + struct.pack("<H", len(ack)) + ack
        return out + done(0xFD, 0)

    def rpc(self, reader):
        reader.skip_all_headers()
        name_length = reader.unpack("<H")
        procedure = reader.unpack("<H") if name_length == 0xFFFF else reader.text(name_length)
        reader.unpack("<H")  # option flags
        parameters = []
        try:
            while reader.pos < len(reader.data):
                parameters.append(reader.parameter())
        except ValueError as failure:
            return error(str(failure)) + done(0xFE, DONE_ERROR)
        if procedure not in (10, "sp_executesql"):
            return error("only sp_executesql is supported") + done(0xFE, DONE_ERROR)
        # @stmt, then @params (the declarations), then the values by name.
        values = {name.lstrip("@"): value for name, value in parameters[2:]}
        return self.run(parameters[0][1], values, True)

    def run(self, sql, values, in_procedure):
        end = 0xFF if in_procedure else 0xFD
        more = DONE_MORE if in_procedure else 0
        try:
            cursor = self.db.execute(translate(sql), values)
            if cursor.description is None:
                out = done(end, DONE_COUNT | more, max(cursor.rowcount, 0))
            else:
                rows = cursor.fetchall()
                names = [column[0] for column in cursor.description]
                kinds = [column_kind([r[i] for r in rows]) for i in range(len(names))]
                out = colmetadata(names, kinds)
                for values_row in rows:
                    out += row(values_row, kinds)
                out += done(end, DONE_COUNT | more, len(rows))
        except (sqlite3.Error, ValueError) as failure:
            out = error(str(failure)) + done(end, DONE_ERROR | more)
        if in_procedure:
            out += b"\x79" + struct.pack("<i", 0) + done(0xFE, 0)
        return out


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    parser = argparse.ArgumentParser(description="SQL Server (TDS 7.4) stand-in on SQLite")
    parser.add_argument("database", help="the SQLite database file")
    parser.add_argument("--port", type=int, default=1433)
    parser.add_argument("--init", action="append", default=[], help="a SQL script to run first")
    options = parser.parse_args()
    with sqlite3.connect(options.database) as db:
        for script in options.init:
            with open(script, encoding="utf-8") as file:
                db.executescript(translate(file.read()))
    server = Server(("127.0.0.1", options.port), Session)
    server.database = options.database
    print("listening on 127.0.0.1:%d" % options.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
