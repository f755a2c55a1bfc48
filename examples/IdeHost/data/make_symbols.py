#!/usr/bin/env python3
"""Writes example.csy, an STX symbol file (header line, file list, universe scope): variable
"counter" (WORD) and variable "pt" of the struct type TPoint with the fields x and y (WORD)."""
import struct, sys
WORD, STRUCT = 6, 18          # SymbolType.otWORD, otSTRUCT
VAR, FIELD = 1, 7             # SymbolClass.ocVAR, ocFIELD
out = bytearray()
def i32(v): out.extend(struct.pack("<i", v))
def s(t): out.append(len(t)); out.extend(t.encode("ascii"))
def scope(kind, name, count): out.append(kind); s(name); i32(count); i32(0); i32(1); i32(10)
def symbol(cls, name, sym_id):
    out.append(cls); s(name); s("")
    for i in range(16): i32(sym_id if i == 9 else 0)     # sizes, offsets, flags, addr ..., id at 9
    s(""); out.extend(struct.pack("<H", 0)); out.extend(struct.pack("<d", 0.0)); i32(0)   # value
out.extend(b"STX Symbol Info V1.8\n")
out.extend(struct.pack("<H", 1)); s("main.stx")
scope(0, "", 2)
symbol(VAR, "counter", 1); i32(WORD)
symbol(VAR, "pt", 2); i32(-1)
out.append(STRUCT); s("TPoint")
for i in range(9): i32(100 if i == 5 else 0)             # sizes, length, offset, flags, type id 100, lines, file
scope(3, "TPoint", 2)
symbol(FIELD, "x", 3); i32(WORD)
symbol(FIELD, "y", 4); i32(WORD)
open(sys.argv[1] if len(sys.argv) > 1 else "example.csy", "wb").write(out)
