"""Stand-in for the MySQL server's `->` JSON operator, which MariaDB lacks.

Listens on 127.0.0.1:<listen port> and passes the MySQL protocol through to MariaDB on
127.0.0.1:<server port>. In each COM_QUERY packet it rewrites column->'path' into
JSON_EXTRACT(column,'path'), which gives the value MySQL gives, quotes included; every other
byte passes unchanged. Usage: python3 mysql_proxy.py 3306 3307
"""
import re
import socket
import sys
import threading

ARROW = re.compile(r"([A-Za-z_`][\w`.]*)\s*->\s*('(?:[^'\\]|\\.)*')")
COM_QUERY = 3


def rewrite(sql):
    return ARROW.sub(r"JSON_EXTRACT(\1,\2)", sql)


def recv_exact(sock, n):
    data = b""
    while len(data) < n:
        chunk = sock.recv(n - len(data))
        if not chunk:
            raise ConnectionError("closed")
        data += chunk
    return data


def client_to_server(client, server):
    """Reads whole packets (3-byte length, 1-byte sequence, payload); a command starts at sequence 0."""
    while True:
        header = recv_exact(client, 4)
        length = int.from_bytes(header[:3], "little")
        payload = recv_exact(client, length)
        if header[3] == 0 and length < 0xFFFFFF and payload[:1] == bytes([COM_QUERY]):
            sql = payload[1:].decode("utf-8", "surrogateescape")
            payload = bytes([COM_QUERY]) + rewrite(sql).encode("utf-8", "surrogateescape")
            header = len(payload).to_bytes(3, "little") + header[3:]
        server.sendall(header + payload)


def server_to_client(server, client):
    while True:
        data = server.recv(65536)
        if not data:
            raise ConnectionError("closed")
        client.sendall(data)


def pipe(direction, src, dst):
    try:
        direction(src, dst)
    except OSError:
        pass
    finally:
        for s in (src, dst):
            try:
                s.shutdown(socket.SHUT_RDWR)
            except OSError:
                pass
            s.close()


def main(listen_port, server_port):
    listener = socket.create_server(("127.0.0.1", listen_port))
    while True:
        client, _ = listener.accept()
        try:
            server = socket.create_connection(("127.0.0.1", server_port))
        except OSError:
            client.close()
            continue
        threading.Thread(target=pipe, args=(client_to_server, client, server), daemon=True).start()
        threading.Thread(target=pipe, args=(server_to_client, server, client), daemon=True).start()


if __name__ == "__main__":
    main(int(sys.argv[1]), int(sys.argv[2]))
