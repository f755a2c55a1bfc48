#!/usr/bin/env python3
"""Writes values.csy, an STX symbol file (header line, file list, universe scope) for the LiveView job:
"counter" (WORD, address 0), "next" (WORD, address 2, counter's neighbour), "big" (INT32, address 4) and
"speed" (FLOAT, address 8)."""
import struct, sys
WORD, INT32, FLOAT = 6, 11, 12    # SymbolType.otWORD, otINT32, otFLOAT
VAR = 1                           # SymbolClass.ocVAR
out = bytearray()
def i32(v): out.extend(struct.pack("<i", v))
def s(t): out.append(len(t)); out.extend(t.encode("ascii"))
def symbol(name, sym_id, size, addr, typ):
    out.append(VAR); s(name); s("")
    for i in range(16): i32({0: size, 5: addr, 9: sym_id}.get(i, 0))   # MemSize, ..., Addr at 5, SymId at 9
    s(""); out.extend(struct.pack("<H", 0)); out.extend(struct.pack("<d", 0.0)); i32(0)   # value
    i32(typ)
out.extend(b"STX Symbol Info V1.8\n")
out.extend(struct.pack("<H", 1)); s("main.stx")
out.append(0); s(""); i32(4); i32(0); i32(1); i32(10)     # universe scope with four symbols
symbol("counter", 1, 2, 0, WORD)
symbol("next", 2, 2, 2, WORD)
symbol("big", 3, 4, 4, INT32)
symbol("speed", 4, 4, 8, FLOAT)
open(sys.argv[1] if len(sys.argv) > 1 else "values.csy", "wb").write(out)
