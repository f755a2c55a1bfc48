#!/usr/bin/env python3
# Writes an example STX symbol file in the layout VelneNex's Symbols.LoadFromFile reads (UTF-16 header line, file list,
# universe scope): var "counter" (Word) and var "pt" of a struct TPoint with fields x, y (Word).
# Usage: python3 make_sym.py <file.sym>
import struct, sys

OC_VAR, OC_FIELD, OT_WORD, OT_STRUCT = 1, 7, 6, 19
out = bytearray("STX Symbol Info V1.8\n".encode("utf-16-le"))

def s(text): out.extend(struct.pack("<B", len(text)) + text.encode("ascii"))
def scope(kind, name, count): out.extend(struct.pack("<B", kind)); s(name); out.extend(struct.pack("<iiii", count, 0, 1, 10))
def symbol(cls, name, sym_id):
    out.extend(struct.pack("<B", cls)); s(name); s("")
    out.extend(struct.pack("<16i", *[sym_id if i == 9 else 0 for i in range(16)]))
    s(""); out.extend(struct.pack("<Hdi", 0, 0.0, 0))

out.extend(struct.pack("<H", 1)); s("main.stx")
scope(0, "", 2)
symbol(OC_VAR, "counter", 1); out.extend(struct.pack("<i", OT_WORD))
symbol(OC_VAR, "pt", 2); out.extend(struct.pack("<iB", -1, OT_STRUCT)); s("TPoint")
out.extend(struct.pack("<9i", *[100 if i == 5 else 0 for i in range(9)]))
scope(3, "TPoint", 2)
symbol(OC_FIELD, "x", 3); out.extend(struct.pack("<i", OT_WORD))
symbol(OC_FIELD, "y", 4); out.extend(struct.pack("<i", OT_WORD))
open(sys.argv[1], "wb").write(out)
