"""Stand-in for SQL Server: serves TDS on 127.0.0.1:1433, running the .sql file's procedures on SQLite."""
import re, socketserver, sqlite3, struct, sys

db = sqlite3.connect(':memory:', isolation_level=None, check_same_thread=False)
procs = {}
for batch in re.split(r'^GO$', open(sys.argv[1]).read(), flags=re.M):
    name = re.search(r'CREATE PROCEDURE (\w+)', batch)
    if name:
        procs[name[1]] = dict(re.findall(r"IF @Flagtype = '(\w+)' BEGIN(.*?)\bEND\b", batch, re.S))
    else:
        db.executescript(batch.replace('INT IDENTITY(1,1)', 'INTEGER'))

def varchar(text): return bytes([len(text)]) + text.encode('utf-16le')
def value(v): return b'\xff\xff' if v is None else struct.pack('<H', len(v := str(v).encode('utf-16le'))) + v
def done(token, status, count=0): return struct.pack('<BHHQ', token, status, 0, count)

PRELOGIN = bytes.fromhex('00000b0006 0100110001 ff 100000000000 02')
LOGIN = bytes.fromhex('e30800 07 05 0904d00034 00 ad1200 01 74000004') + varchar('stub') + b'\x10\0\0\0' + done(0xFD, 0)

def call(p):
    p = p[struct.unpack('<I', p[:4])[0]:]
    i = 4 + 2 * struct.unpack('<H', p[:2])[0]
    proc, args = p[2:i - 2].decode('utf-16le'), {}
    while i < len(p):
        key = p[i + 3:i + 1 + 2 * p[i]].decode('utf-16le')
        i += 2 * p[i] + 12
        length = struct.unpack('<H', p[i - 2:i])[0]
        args[key] = None if length == 0xFFFF else p[i:i + length].decode('utf-16le')
        i += length % 0xFFFF
    out = b''
    for statement in procs[proc].get(args['Flagtype'], '').split(';')[:-1]:
        cursor = db.execute(statement, args)
        if cursor.description:
            out += b'\x81' + struct.pack('<H', len(cursor.description)) + b''.join(
                b'\0\0\0\0\x01\0\xe7\x40\x1f\x09\x04\xd0\0\x34' + varchar(column[0]) for column in cursor.description)
            out += b''.join(b'\xd1' + b''.join(map(value, row)) for row in cursor) + done(0xFF, 1)
        else:
            out += done(0xFF, 0x11, cursor.rowcount)
    return out + done(0xFE, 0)

class Connection(socketserver.StreamRequestHandler):
    def handle(self):
        while header := self.rfile.read(8):
            message = self.rfile.read(struct.unpack('>H', header[2:4])[0] - 8)
            reply = {0x12: PRELOGIN, 0x10: LOGIN}.get(header[0]) or call(message)
            while reply:
                chunk, reply = reply[:4088], reply[4088:]
                self.wfile.write(struct.pack('>BBHI', 4, not reply, len(chunk) + 8, 0) + chunk)

socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Connection).serve_forever()
