#!/usr/bin/env python3
"""A controller on this machine that answers one scan telegram (JCSP 0x0100) with a 0x0101 reply.
Usage: jetipscan_responder.py <listenIp> (e.g. 127.0.0.2; the scanner's target setting points there)."""
import socket, struct, sys
s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
s.bind((sys.argv[1], 20662))
s.settimeout(30)
data, peer = s.recvfrom(1500)
assert data[:4] == b"JCSP" and struct.unpack(">H", data[6:8])[0] == 0x0100
request_id = data[12:20]
reply = bytearray(81)
reply[0:4] = b"JCSP"
reply[4:6] = struct.pack(">H", 0x0101)            # protocol 1.1
reply[6:8] = struct.pack(">H", 0x0101)            # multicast response
reply[8:10] = struct.pack(">H", 73)               # message length
reply[10:12] = struct.pack(">H", 7)               # GNN
reply[12:18] = bytes([0x02, 0, 0, 0, 0, 0x07])    # MAC
reply[20:24] = socket.inet_aton(sys.argv[1])      # IP
reply[24:28] = socket.inet_aton("0.0.0.0")        # gateway
reply[28:32] = socket.inet_aton("255.0.0.0")      # mask
reply[32:34] = struct.pack(">H", 17219)           # module id: controller
reply[34:36] = struct.pack(">H", 0)
reply[36:40] = bytes([1, 10, 0, 0])               # OS version
reply[40:49] = b"Responder"
reply[72:80] = request_id
reply[80] = 0                                     # server
s.sendto(bytes(reply), peer)
print("answered", peer)
