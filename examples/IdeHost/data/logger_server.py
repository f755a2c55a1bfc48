#!/usr/bin/env python3
"""A controller logger on this machine: accepts one client on <ip> <port>, prints the commands it
gets and sends a trace line and channel messages (ESC<channel>:<text>CRLF), then waits."""
import socket, sys, time
srv = socket.socket(); srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
srv.bind((sys.argv[1], int(sys.argv[2]))); srv.listen(1); srv.settimeout(30)
conn, peer = srv.accept()
conn.settimeout(0.5)
time.sleep(0.3)
try:
    print("commands:", conn.recv(4096))
except socket.timeout:
    pass
conn.sendall(b"task 1 started\r\n\x1b5:message on channel five\r\n")
time.sleep(2)
conn.close()
