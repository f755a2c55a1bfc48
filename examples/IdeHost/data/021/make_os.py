#!/usr/bin/env python3
"""Writes an example controller OS file: the 18-byte little-endian header that OsHelper.OsHeaderFromOsFile
reads (marker, PCOM module id, loader start/length, system start/length, id option), then the loader and
system parts. Usage: make_os.py <file> [pcomModuleId] [idOpt] [systemBytes]"""
import struct, sys

name = sys.argv[1]
module_id = int(sys.argv[2], 0) if len(sys.argv) > 2 else 0x1C     # JC-360-MC's UpdateOS/PPLCIdentifier
id_opt = int(sys.argv[3], 0) if len(sys.argv) > 3 else 28           # the controller's ConfigId
loader = b"LOADER" * 100
system = bytes(i % 251 for i in range(int(sys.argv[4]) if len(sys.argv) > 4 else 65536))
header = struct.pack("<HHHHiiH", 0, module_id, 18, len(loader), 18 + len(loader), len(system), id_opt)
with open(name, "wb") as f:
    f.write(header + loader + system)
