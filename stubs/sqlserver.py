#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server, with SQLite doing the SQL work.

Started as `python3 stubs/sqlserver.py <port> <folder>`: listens on 127.0.0.1 only (port 0: any free
port) and prints the port on stdout. A login naming database B works on <folder>/B.db. It speaks
only the part of TDS that System.Data.SqlClient uses for the agent: pre-login without encryption,
LOGIN7, SQL batches and sp_executesql RPCs with NVARCHAR parameters; every result column is sent
as NVARCHAR. T-SQL that SQLite lacks is mapped: len(), charindex() and `select top N ...`.
"""
import os
import re
import socket
import sqlite3
import struct
import sys
import threading

PACKET_SIZE = 4096
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
DONE_COUNT, DONE_ERROR = 0x10, 0x02
COMMANDS = {"select": 0xC1, "insert": 0xC3, "delete": 0xC4, "update": 0xC5}


def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(data) // 2]) + data


def us_varchar(text):
    data = text.encode("utf-16-le")
    return struct.pack("<H", len(data) // 2) + data


def done(token, status, command, count):
    return struct.pack("<BHHQ", token, status, command, count)


def error(message, number=50000):
    body = struct.pack("<iBB", number, 1, 16) + us_varchar(message) + b_varchar("sqlserver.py") + b_varchar("") + struct.pack("<i", 1)
    return b"\xAA" + struct.pack("<H", len(body)) + body


def envchange(kind, new, old=b"\x00"):
    body = bytes([kind]) + new + old
    return b"\xE3" + struct.pack("<H", len(body)) + body


def len_t(value):
    return None if value is None else len(str(value).rstrip(" "))


def charindex_t(needle, haystack):
    return None if needle is None or haystack is None else str(haystack).find(str(needle)) + 1


class Connection:
    def __init__(self, sock, folder):
        self.sock = sock
        self.folder = folder
        self.db = None

    def read_message(self):
        """Reassembles one message from its packets; returns (type, payload) or None at the end."""
        payload = b""
        while True:
            header = self.read_exactly(8)
            if header is None:
                return None
            kind, status, length = struct.unpack(">BBH", header[:4])
            payload += self.read_exactly(length - 8)
            if status & 0x01:
                return kind, payload

    def read_exactly(self, n):
        data = b""
        while len(data) < n:
            chunk = self.sock.recv(n - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, payload):
        size = PACKET_SIZE - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        for i, chunk in enumerate(chunks):
            last = i == len(chunks) - 1
            self.sock.sendall(struct.pack(">BBHHBB", 0x04, 0x01 if last else 0x00, len(chunk) + 8, 0, i + 1, 0) + chunk)

    def serve(self):
        while True:
            message = self.read_message()
            if message is None:
                return
            kind, payload = message
            if kind == 0x12:
                self.send(self.prelogin())
            elif kind == 0x10:
                self.send(self.login(payload))
            elif kind in (0x01, 0x03):
                try:
                    if kind == 0x01:
                        reply = self.execute(payload[struct.unpack("<I", payload[:4])[0]:].decode("utf-16-le"), {}, False)
                    else:
                        reply = self.execute(*self.rpc(payload), True)
                except (sqlite3.Error, ValueError) as e:
                    reply = error(str(e)) + done(0xFD, DONE_ERROR, 0, 0)
                self.send(reply)

    def prelogin(self):
        options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x03, b""), (0x04, b"\x00")]
        offset = 5 * len(options) + 1
        head, data = b"", b""
        for token, value in options:
            head += struct.pack(">BHH", token, offset + len(data), len(value))
            data += value
        return head + b"\xFF" + data

    def login(self, payload):
        offset, length = struct.unpack("<HH", payload[68:72])
        database = payload[offset:offset + 2 * length].decode("utf-16-le")
        self.db = sqlite3.connect(os.path.join(self.folder, database + ".db"), isolation_level=None, check_same_thread=False)
        self.db.create_function("len", 1, len_t)
        self.db.create_function("charindex", 2, charindex_t)
        loginack = b"\x01" + bytes([0x74, 0x00, 0x00, 0x04]) + b_varchar("Microsoft SQL Server") + bytes([15, 0, 0x07, 0xD0])
        return (envchange(1, b_varchar(database), b_varchar("master"))
                + envchange(7, bytes([len(COLLATION)]) + COLLATION)
                + envchange(4, b_varchar(str(PACKET_SIZE)), b_varchar(str(PACKET_SIZE)))
                + b"\xAD" + struct.pack("<H", len(loginack)) + loginack
                + done(0xFD, 0, 0, 0))

    def rpc(self, payload):
        """Reads an sp_executesql call: the statement, its declarations, then each @value."""
        pos = struct.unpack("<I", payload[:4])[0]
        name_length, proc = struct.unpack("<HH", payload[pos:pos + 4])
        if name_length != 0xFFFF or proc != 10:
            raise ValueError("Only sp_executesql is supported.")
        pos += 6
        values = []
        while pos < len(payload):
            name_length = payload[pos]
            name = payload[pos + 1:pos + 1 + 2 * name_length].decode("utf-16-le")
            pos += 1 + 2 * name_length + 1
            if payload[pos] != 0xE7:
                raise ValueError("Only NVARCHAR parameters are supported.")
            pos += 1 + 2 + 5
            length = struct.unpack("<H", payload[pos:pos + 2])[0]
            pos += 2
            value = None
            if length != 0xFFFF:
                value = payload[pos:pos + length].decode("utf-16-le")
                pos += length
            values.append((name.lstrip("@"), value))
        return values[0][1], dict(values[2:])

    def execute(self, sql, parameters, in_proc):
        top = re.match(r"(?is)^\s*select\s+top\s+(\d+)\s+(.*?);?\s*$", sql)
        if top:
            sql = "select %s limit %s" % (top.group(2), top.group(1))
        cursor = self.db.execute(sql, parameters)
        word = sql.split(None, 1)[0].lower() if sql.strip() else ""
        reply = b""
        count = cursor.rowcount
        if cursor.description:
            columns = [c[0] for c in cursor.description]
            reply += b"\x81" + struct.pack("<H", len(columns))
            for name in columns:
                reply += struct.pack("<IHBH", 0, 0x0001, 0xE7, 8000) + COLLATION + b_varchar(name)
            count = 0
            for row in cursor:
                reply += b"\xD1"
                for value in row:
                    data = None if value is None else str(value).encode("utf-16-le")
                    reply += b"\xFF\xFF" if data is None else struct.pack("<H", len(data)) + data
                count += 1
        if in_proc:
            return reply + done(0xFF, DONE_COUNT, COMMANDS.get(word, 0), max(count, 0)) + b"\x79" + struct.pack("<i", 0) + done(0xFE, 0, 0xE0, 0)
        return reply + done(0xFD, DONE_COUNT, COMMANDS.get(word, 0), max(count, 0))


def main():
    port, folder = int(sys.argv[1]), sys.argv[2]
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", port))
    server.listen(16)
    print(server.getsockname()[1], flush=True)
    while True:
        sock, _ = server.accept()
        threading.Thread(target=lambda s=sock: Connection(s, folder).serve(), daemon=True).start()


if __name__ == "__main__":
    main()
