/*
 * Stand-in for the controller library Jet64Ex2.dll (and Jet32Ex2.dll, which is mapped to the same
 * file): a plain in-memory controller, not the vendor's library. Written from the P/Invoke lines of
 * 004 Jet32.cs/Jet32Services.cs, 021 Jet32/API, Jet32ReadMultipleData, CppResources and the 019
 * pages that import it, with only the entry points those callers use.
 *
 * A connection (Jet32ConnectExW) is accepted for an IP address in 127.0.0.0/8 (this machine);
 * any other address fails with the "IP controller offline" code. Each controller address keeps its
 * registers, bools, text registers, STX memory (variables), files and program in memory for the
 * life of the process, so what a job writes reads back. A closed or unknown handle fails with
 * JET32_ERR_ILLEGAL_HANDLE; an address out of range with LST_E_InvalidRegisterOrAddress. All
 * functions return non-zero on success and 0 on failure, the code is kept for Jet32GetLastError.
 * Services (Jet32Services) poll their items in a worker thread and report changes to the event
 * callbacks. Located IO, EtherCAT PDO/SDO, RPC and CAN hardware are not there (not supported /
 * no controller found). No network traffic is made.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <pthread.h>
#include <time.h>
#include <sys/stat.h>

#define API __attribute__((visibility("default")))

typedef uint16_t WCHAR;

/* error codes, as the managed callers compare them */
#define ERR_BASE                  0x20001000u
#define ERR_NOT_SUPPORTED         (ERR_BASE + 8)
#define ERR_USERABORT             (ERR_BASE + 9)
#define ERR_EMPTY_CONTROLLERLIST  (ERR_BASE + 10)
#define ERR_ILLEGAL_HANDLE        (ERR_BASE + 31)
#define ERR_ILLEGAL_BOOLEAN_TYPE  (ERR_BASE + 32)
#define ERR_ILLEGAL_BLOCK_SIZE    (ERR_BASE + 33)
#define ERR_ILLEGAL_REGISTER_BIT  (ERR_BASE + 35)
#define ERR_ILLEGAL_POINTER       (ERR_BASE + 36)
#define ERR_IP_CONTROLLER_OFFLINE (ERR_BASE + 76)
#define ERR_IP_INVALID_PARAMETER  (ERR_BASE + 80)
#define ERR_INVALID_REG_OR_ADDR   (ERR_BASE + 95)
#define ERR_INVALID_PROGRAM       (ERR_BASE + 100)
#define ERR_PROG_FTP_FILENOTFOUND (ERR_BASE + 169)
#define ERR_FTP_NOFILESTOTRANSFER (ERR_BASE + 190)
#define ERR_FILE_PATH_NOT_FOUND   (ERR_BASE + 1003)
#define ERR_FILE_FILE_NOT_FOUND   (ERR_BASE + 1004)
#define ERR_FILE_OPEN_FILE_FAILED (ERR_BASE + 1005)

#define MAX_REGISTER   999999999u    /* register numbers have at most nine digits */
#define MEMORY_SIZE    0x10000000u   /* STX memory space of a controller */
#define DEFAULT_CONTROLLER_TYPE 24   /* an STX controller; used when the caller asks for "any" */

/* ---- managed structures (natural alignment gives the same layout as the marshaler) ---- */
typedef struct { uint32_t dwSize, dwBaudrate, dwTimeout; int32_t bForceOldProtocol; } CONNECTPARAM;
typedef struct {
    uint32_t dwStructSize; int32_t jet32Interface; int32_t nControllerType; CONNECTPARAM connectParam;
    uint32_t ulIPAddress; uint16_t wSendPortNo, wRecvPortNo; int32_t nInterfaceNo;
    uint16_t wPortAddress, wTCPSendPortNo; int32_t bUseTcpIp;
    const WCHAR *lpszURI, *lpszUsername, *lpszPassword;
    int32_t nCanHw; uint8_t byCanNodeId; uint32_t dwCanIOPort; uint16_t wCanInterrupt;
    int32_t nCanDeviceIdx, nCanInterfaceIdx;
} INTERFACEPARAMW;
typedef struct {
    uint32_t dwSize; int32_t bSizeError; int32_t idController; uint16_t wControllerVersion;
    uint32_t dwBaudrate; uint16_t wTimeout; int32_t bOldProtocolForced; uint16_t wBranchVersion;
    int32_t nCanHardware; uint8_t byCanNodeID; int32_t nProtocolType, nProtocolVersion;
    uint16_t wControllerOption; int32_t nJetVMVersion; uint8_t byFeatureByte;
} CONNECTINFO;
typedef struct { uint32_t dwStructSize; int32_t nModule, nBlock, nAddress, nFramePointer, nThisPointer; } STXTASKSTATE;
typedef struct {
    uint32_t dwStructSize; int32_t lMemTotal, lCodeUsed, lDataUsed, lConstUsed, lStackUsed, lAsmUsed, lBufUsed,
        lJetVMTotal, lJetVMUsed, lJetVMFree, lSystemTotal, lSystemUsed, lSystemFree, lUserTotal, lUserUsed, lUserFree;
} STXMEMSIZEUSED;
typedef struct { uint32_t dwStructSize, dwFlags; int32_t lPriority, lStackSize, lCycleTime; } STXPRGHEADERDATA;
typedef struct { uint32_t dwStructSize; int32_t lOptionID; uint32_t ul32Valid; int32_t lValue1, lValue2, lValue3, lDuration; WCHAR szOptionName[256]; } LICENSEINFO;
typedef struct {
    uint32_t dwStructSize; WCHAR szProtocolID[5]; uint16_t wProtocolVersion, wMessageType, wIndex;
    uint8_t byMacAddress[6]; uint32_t ulIPAddress, ulIPGateway, ulSubnetMask;
    uint16_t wNodeIdentification, wNodeIdentificationType; uint32_t ulVersionNumber;
    WCHAR szNodeName[31]; uint16_t wGlobalNetworkNumber;
} IPSCANINFO;
typedef struct { uint32_t dwStructSize; int32_t bUpload, nNoOfFilesToTransfer; WCHAR szControllerName[30], szInterface[30]; } FILETRANSFERINITW;
typedef struct { uint32_t dwStructSize; int32_t bUpload; WCHAR szFileName[260], szRemFileName[260]; uint32_t dwFileSize; } FILETRANSFERNEWFILEW;
typedef struct { uint32_t dwStructSize; WCHAR szFilePath[260], szRemFilePath[260]; } FILETOTRANSFERW;
typedef struct { uint32_t dwStructSize; int32_t nNoOfFiles; FILETOTRANSFERW *lpFileNameArray; } FILELISTTOTRANSFERW;
typedef struct { uint32_t dwStructSize; int32_t nNoOfNames; WCHAR **lplpszNames; } FILEDIRRESULT;
typedef struct {
    uint32_t dwStructSize; int32_t typeMem; uint32_t dwNumber; int32_t bIndirect, lOffset, nSize, nBlockMode;
    void *lpOffsetDependency; int32_t nBitNo; void *lpDimensions; int32_t bForceType, stxMemAccess;
    void *lpszSTXMemDescr; int32_t nStringLen; uint32_t dwSTXAddrOffset; int32_t typeMemBase;
} CTRLDEST;
typedef struct { uint16_t vt, r1, r2, r3; union { int32_t l; float f; double d; int16_t b; int64_t q; void *p; } u; uint64_t pad; } VARIANT;

typedef int (*TransferCallback)(int32_t hInterface, int32_t nStatus, void *lpData, void *lpParam);

/* ---- the in-memory controller ---- */
typedef struct { uint32_t no; int isFloat; int32_t i; float f; } Register;
typedef struct { uint32_t no; WCHAR *text; } TextReg;
typedef struct { int type; uint32_t no; int value; } Bool;
typedef struct { uint32_t base; uint8_t data[4096]; } Page;
typedef struct { char *path; uint8_t *data; size_t size; time_t date; int isDir; } File;

typedef struct {
    uint32_t ip;
    Register *regs; size_t nRegs;
    TextReg *texts; size_t nTexts;
    Bool *bools; size_t nBools;
    Page **pages; size_t nPages;
    File *files; size_t nFiles;
    uint8_t *program; size_t programSize; WCHAR programName[260];
    int running;
    int taskBroken;
} Controller;

typedef struct { int open; int id; File *file; size_t pos; } OpenFile;

typedef struct {
    int open;
    Controller *ctrl;
    char cwd[520];
    OpenFile files[16];
    int nextFileId;
} Connection;

static pthread_mutex_t lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
static Controller **controllers; static size_t nControllers;
static Connection connections[256];
static __thread uint32_t lastError;
static int nextServiceId = 1, nextGroupId = 1, nextItemId = 1;
static uint32_t nextCookie = 1;

static int fail(uint32_t code) { lastError = code; return 0; }
static int ok(void) { lastError = 0; return 1; }

static void *grow(void *p, size_t *n, size_t size) { p = realloc(p, (*n + 1) * size); memset((char *)p + *n * size, 0, size); (*n)++; return p; }

static Controller *controller_for(uint32_t ip)
{
    for (size_t i = 0; i < nControllers; i++) if (controllers[i]->ip == ip) return controllers[i];
    Controller *c = calloc(1, sizeof *c); c->ip = ip;
    controllers = realloc(controllers, (nControllers + 1) * sizeof *controllers); controllers[nControllers++] = c;
    return c;
}

/* the connection of a handle, or NULL with ERR_ILLEGAL_HANDLE (also for a closed connection) */
static Connection *conn_of(int64_t h)
{
    int32_t handle = (int32_t)h;
    if (handle <= 0 || handle > 256 || !connections[handle - 1].open) { lastError = ERR_ILLEGAL_HANDLE; return NULL; }
    return &connections[handle - 1];
}
#define CONN(h) Connection *cn; pthread_mutex_lock(&lock); if (!(cn = conn_of(h))) { pthread_mutex_unlock(&lock); return 0; } Controller *ct = cn->ctrl; (void)ct
#define RETURN(x) do { int r__ = (x); pthread_mutex_unlock(&lock); return r__; } while (0)

/* ---- UTF-16 helpers ---- */
static size_t wlen(const WCHAR *s) { size_t n = 0; if (s) while (s[n]) n++; return n; }
static WCHAR *wdup(const WCHAR *s) { size_t n = wlen(s); WCHAR *d = malloc((n + 1) * 2); if (s) memcpy(d, s, n * 2); d[n] = 0; return d; }
static void wcopy(WCHAR *dst, size_t cap, const WCHAR *src) { size_t n = wlen(src); if (!cap) return; if (n >= cap) n = cap - 1; if (src) memcpy(dst, src, n * 2); dst[n] = 0; }
static void wfromutf8(WCHAR *dst, size_t cap, const char *s)
{
    size_t n = 0; const unsigned char *p = (const unsigned char *)s;
    while (p && *p && n + 2 < cap) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = (c & 7) << 18; c |= (*p++ & 0x3F) << 12; c |= (*p++ & 0x3F) << 6; c |= (*p++ & 0x3F); }
        else if (c >= 0xE0) { c = (c & 15) << 12; c |= (*p++ & 0x3F) << 6; c |= (*p++ & 0x3F); }
        else if (c >= 0xC0) { c = (c & 31) << 6; c |= (*p++ & 0x3F); }
        if (c >= 0x10000) { c -= 0x10000; dst[n++] = 0xD800 + (c >> 10); dst[n++] = 0xDC00 + (c & 0x3FF); }
        else dst[n++] = (WCHAR)c;
    }
    if (cap) dst[n] = 0;
}
static char *utf8(const WCHAR *s)
{
    size_t n = wlen(s); char *d = malloc(n * 4 + 1), *o = d;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) { c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00); }
        if (c < 0x80) *o++ = (char)c;
        else if (c < 0x800) { *o++ = 0xC0 | (c >> 6); *o++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *o++ = 0xE0 | (c >> 12); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
        else { *o++ = 0xF0 | (c >> 18); *o++ = 0x80 | ((c >> 12) & 0x3F); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
    }
    *o = 0; return d;
}

/* ---- registers ---- */
static Register *reg(Controller *c, uint32_t no, int create)
{
    for (size_t i = 0; i < c->nRegs; i++) if (c->regs[i].no == no) return &c->regs[i];
    if (!create) return NULL;
    c->regs = grow(c->regs, &c->nRegs, sizeof *c->regs); c->regs[c->nRegs - 1].no = no;
    return &c->regs[c->nRegs - 1];
}
static int get_reg(Controller *c, uint32_t no, int32_t *v)
{
    if (no > MAX_REGISTER) return fail(ERR_INVALID_REG_OR_ADDR);
    Register *r = reg(c, no, 0); *v = !r ? 0 : r->isFloat ? (int32_t)r->f : r->i; return 1;
}
static int get_freg(Controller *c, uint32_t no, float *v)
{
    if (no > MAX_REGISTER) return fail(ERR_INVALID_REG_OR_ADDR);
    Register *r = reg(c, no, 0); *v = !r ? 0.0f : r->isFloat ? r->f : (float)r->i; return 1;
}
static int set_reg(Controller *c, uint32_t no, int32_t v)
{
    if (no > MAX_REGISTER) return fail(ERR_INVALID_REG_OR_ADDR);
    Register *r = reg(c, no, 1); r->isFloat = 0; r->i = v; return 1;
}
static int set_freg(Controller *c, uint32_t no, float v)
{
    if (no > MAX_REGISTER) return fail(ERR_INVALID_REG_OR_ADDR);
    Register *r = reg(c, no, 1); r->isFloat = 1; r->f = v; return 1;
}
static TextReg *text(Controller *c, uint32_t no, int create)
{
    for (size_t i = 0; i < c->nTexts; i++) if (c->texts[i].no == no) return &c->texts[i];
    if (!create) return NULL;
    c->texts = grow(c->texts, &c->nTexts, sizeof *c->texts); c->texts[c->nTexts - 1].no = no;
    return &c->texts[c->nTexts - 1];
}

/* bools: 0 input, 1 output, 2 flag, 3 register bit */
static int get_bool(Controller *c, int type, uint32_t no, int bit, int32_t *v)
{
    if (type == 3) {
        if (bit < 0 || bit > 31) return fail(ERR_ILLEGAL_REGISTER_BIT);
        int32_t r; if (!get_reg(c, no, &r)) return 0; *v = (r >> bit) & 1; return 1;
    }
    if (type < 0 || type > 2) return fail(ERR_ILLEGAL_BOOLEAN_TYPE);
    if (no > MAX_REGISTER) return fail(ERR_INVALID_REG_OR_ADDR);
    *v = 0;
    for (size_t i = 0; i < c->nBools; i++) if (c->bools[i].type == type && c->bools[i].no == no) *v = c->bools[i].value;
    return 1;
}
static int set_bool(Controller *c, int type, uint32_t no, int bit, int value)
{
    if (type == 3) {
        if (bit < 0 || bit > 31) return fail(ERR_ILLEGAL_REGISTER_BIT);
        int32_t r; if (!get_reg(c, no, &r)) return 0;
        r = value ? (int32_t)((uint32_t)r | (1u << bit)) : (int32_t)((uint32_t)r & ~(1u << bit));
        return set_reg(c, no, r);
    }
    if (type < 0 || type > 2) return fail(ERR_ILLEGAL_BOOLEAN_TYPE);
    if (no > MAX_REGISTER) return fail(ERR_INVALID_REG_OR_ADDR);
    for (size_t i = 0; i < c->nBools; i++) if (c->bools[i].type == type && c->bools[i].no == no) { c->bools[i].value = value != 0; return 1; }
    c->bools = grow(c->bools, &c->nBools, sizeof *c->bools);
    c->bools[c->nBools - 1].type = type; c->bools[c->nBools - 1].no = no; c->bools[c->nBools - 1].value = value != 0;
    return 1;
}

/* ---- STX memory (variables) ---- */
static Page *page(Controller *c, uint32_t base, int create)
{
    for (size_t i = 0; i < c->nPages; i++) if (c->pages[i]->base == base) return c->pages[i];
    if (!create) return NULL;
    Page *p = calloc(1, sizeof *p); p->base = base;
    c->pages = realloc(c->pages, (c->nPages + 1) * sizeof *c->pages); c->pages[c->nPages++] = p;
    return p;
}
static int mem_check(uint32_t addr, size_t n) { return (uint64_t)addr + n <= MEMORY_SIZE ? 1 : fail(ERR_INVALID_REG_OR_ADDR); }
static void mem_read(Controller *c, uint32_t addr, uint8_t *dst, size_t n)
{
    for (size_t i = 0; i < n; i++) { Page *p = page(c, (addr + i) & ~4095u, 0); dst[i] = p ? p->data[(addr + i) & 4095] : 0; }
}
static void mem_write(Controller *c, uint32_t addr, const uint8_t *src, size_t n)
{
    for (size_t i = 0; i < n; i++) page(c, (addr + i) & ~4095u, 1)->data[(addr + i) & 4095] = src[i];
}
/* bytes a write of the STX data type takes (STXCMDOPTDotNet values) */
static size_t type_size(int type, const void *data, int nAnySize)
{
    switch (type) {
    case 18: case 19: case 20: return 1;                 /* bit, bool, byte */
    case 21: return 2;                                   /* word */
    case 22: case 23: return 4;                          /* long, float */
    case 24: case 26: case 33: return 8;                 /* double, timer, qword */
    case 25: case 31: return nAnySize > 0 ? (size_t)nAnySize : strlen((const char *)data) + 1;     /* strings */
    case 32: return nAnySize > 0 ? (size_t)nAnySize : (wlen((const WCHAR *)data) + 1) * 2;        /* wide string */
    default: return nAnySize > 0 ? (size_t)nAnySize : 4;
    }
}

/* ---- files ---- */
static void norm_path(const Connection *cn, const WCHAR *in, char *out, size_t cap)
{
    char *s = utf8(in), tmp[1100], *parts[128]; int np = 0;
    for (char *p = s; *p; p++) if (*p == '\\') *p = '/';
    snprintf(tmp, sizeof tmp, "%s/%s", s[0] == '/' ? "" : cn->cwd, s);
    free(s);
    for (char *tok = strtok(tmp, "/"); tok; tok = strtok(NULL, "/")) {
        if (!strcmp(tok, ".") || !*tok) continue;
        if (!strcmp(tok, "..")) { if (np) np--; continue; }
        if (np < 128) parts[np++] = tok;
    }
    size_t o = 0; out[0] = 0;
    for (int i = 0; i < np; i++) o += snprintf(out + o, o < cap ? cap - o : 0, "/%s", parts[i]);
    if (!np) snprintf(out, cap, "/");
}
static File *find_file(Controller *c, const char *path)
{
    for (size_t i = 0; i < c->nFiles; i++) if (c->files[i].path && !strcmp(c->files[i].path, path)) return &c->files[i];
    return NULL;
}
static int dir_exists(Controller *c, const char *path)
{
    if (!strcmp(path, "/")) return 1;
    File *f = find_file(c, path); return f && f->isDir;
}
static void parent_of(const char *path, char *out, size_t cap)
{
    snprintf(out, cap, "%s", path); char *p = strrchr(out, '/');
    if (p == out) out[1] = 0; else if (p) *p = 0;
}
static void make_dirs(Controller *c, const char *dir)
{
    if (!strcmp(dir, "/") || dir_exists(c, dir)) return;
    char parent[520]; parent_of(dir, parent, sizeof parent); make_dirs(c, parent);
    c->files = grow(c->files, &c->nFiles, sizeof *c->files);
    File *f = &c->files[c->nFiles - 1]; f->path = strdup(dir); f->isDir = 1; f->date = time(NULL);
}
static File *put_file(Controller *c, const char *path, const uint8_t *data, size_t size)
{
    char parent[520]; parent_of(path, parent, sizeof parent); make_dirs(c, parent);
    File *f = find_file(c, path);
    if (!f) { c->files = grow(c->files, &c->nFiles, sizeof *c->files); f = &c->files[c->nFiles - 1]; f->path = strdup(path); }
    free(f->data); f->data = malloc(size ? size : 1); if (size) memcpy(f->data, data, size);
    f->size = size; f->isDir = 0; f->date = time(NULL);
    return f;
}
static void remove_file(Controller *c, File *f)
{
    free(f->path); free(f->data); *f = c->files[c->nFiles - 1]; c->nFiles--;
}
static uint8_t *read_local(const WCHAR *name, size_t *size)
{
    char *p = utf8(name); FILE *fp = fopen(p, "rb"); free(p);
    if (!fp) return NULL;
    fseek(fp, 0, SEEK_END); long n = ftell(fp); fseek(fp, 0, SEEK_SET);
    uint8_t *d = malloc(n > 0 ? n : 1); *size = fread(d, 1, n > 0 ? n : 0, fp); fclose(fp);
    return d;
}
static int write_local(const WCHAR *name, const uint8_t *data, size_t size)
{
    char *p = utf8(name); FILE *fp = fopen(p, "wb"); free(p);
    if (!fp) return 0;
    fwrite(data, 1, size, fp); fclose(fp); return 1;
}

/* one file of an FTP transfer; download = PC to controller, upload = controller to PC */
static int transfer(int32_t h, Connection *cn, int upload, const WCHAR *local, const WCHAR *remote, uint32_t flags,
                    TransferCallback cb, void *param)
{
    char path[520]; norm_path(cn, remote, path, sizeof path);
    FILETRANSFERNEWFILEW nf; memset(&nf, 0, sizeof nf); nf.dwStructSize = sizeof nf; nf.bUpload = upload;
    wcopy(nf.szFileName, 260, local); wcopy(nf.szRemFileName, 260, remote);
    if (upload) {
        File *f = find_file(cn->ctrl, path);
        if (!f || f->isDir) {
            if (cb && cb(h, 204, &nf, param) == 0) return fail(ERR_USERABORT);
            return (flags & 1024) ? 1 : fail(ERR_PROG_FTP_FILENOTFOUND);
        }
        nf.dwFileSize = (uint32_t)f->size;
        if (cb && cb(h, 202, &nf, param) == 0) return fail(ERR_USERABORT);
        if (!write_local(local, f->data, f->size)) return fail(ERR_FILE_OPEN_FILE_FAILED);
        int32_t n = (int32_t)f->size; if (cb && cb(h, 203, &n, param) == 0) return fail(ERR_USERABORT);
        return 1;
    }
    size_t size; uint8_t *data = read_local(local, &size);
    if (!data) {
        if (cb && cb(h, 204, &nf, param) == 0) return fail(ERR_USERABORT);
        return (flags & 1024) ? 1 : fail(ERR_FILE_FILE_NOT_FOUND);
    }
    nf.dwFileSize = (uint32_t)size;
    if (cb && cb(h, 202, &nf, param) == 0) { free(data); return fail(ERR_USERABORT); }
    put_file(cn->ctrl, path, data, size); free(data);
    int32_t n = (int32_t)size; if (cb && cb(h, 203, &n, param) == 0) return fail(ERR_USERABORT);
    return 1;
}
static int transfer_list(int32_t h, int upload, FILELISTTOTRANSFERW *list, uint32_t flags, TransferCallback cb, void *param)
{
    CONN(h);
    if (!list || list->nNoOfFiles <= 0) RETURN(fail(ERR_FTP_NOFILESTOTRANSFER));
    FILETRANSFERINITW init; memset(&init, 0, sizeof init); init.dwStructSize = sizeof init;
    init.bUpload = upload; init.nNoOfFilesToTransfer = list->nNoOfFiles;
    if (cb && cb(h, 201, &init, param) == 0) RETURN(fail(ERR_USERABORT));
    for (int i = 0; i < list->nNoOfFiles; i++)
        if (!transfer(h, cn, upload, list->lpFileNameArray[i].szFilePath, list->lpFileNameArray[i].szRemFilePath, flags | 1024, cb, param))
            RETURN(0);
    RETURN(ok());
}

/* ======================= connection ======================= */

API int Jet32ConnectExW(INTERFACEPARAMW *param, int32_t *lphInterface, CONNECTINFO *info)
{
    if (!param || !lphInterface) return fail(ERR_ILLEGAL_POINTER);
    if (info && info->dwSize && info->dwSize != sizeof(CONNECTINFO)) { info->bSizeError = 1; return fail(ERR_IP_INVALID_PARAMETER); }
    if ((param->ulIPAddress & 0xFF) != 127) return fail(ERR_IP_CONTROLLER_OFFLINE);
    pthread_mutex_lock(&lock);
    int slot = -1;
    for (int i = 0; i < 256 && slot < 0; i++) if (!connections[i].open) slot = i;
    if (slot < 0) RETURN(fail(ERR_IP_CONTROLLER_OFFLINE));
    Connection *cn = &connections[slot];
    memset(cn, 0, sizeof *cn); cn->open = 1; cn->ctrl = controller_for(param->ulIPAddress); strcpy(cn->cwd, "/");
    cn->nextFileId = 1;
    *lphInterface = slot + 1;
    if (info) {
        uint32_t size = info->dwSize; memset(info, 0, sizeof *info); info->dwSize = size;
        info->idController = param->nControllerType >= 0 && param->nControllerType < 253 ? param->nControllerType : DEFAULT_CONTROLLER_TYPE;
        info->wControllerVersion = 100;       /* OS version 1.00 */
        info->wBranchVersion = 0;
        info->nProtocolType = 1;              /* XCOM */
        info->nProtocolVersion = 1;
        info->dwBaudrate = param->connectParam.dwBaudrate;
        info->wTimeout = (uint16_t)param->connectParam.dwTimeout;
    }
    RETURN(ok());
}

API int Jet32Disconnect(int32_t h) { CONN(h); cn->open = 0; RETURN(ok()); }

API int Jet32ConnectStatus(int32_t h) { CONN(h); RETURN(1); }

API int Jet32AbortRequestEx(INTERFACEPARAMW *param, uint32_t dwThreadId) { (void)param; (void)dwThreadId; return ok(); }

API int Jet32MultipleCallSupported(int64_t h, int32_t *lpbIsSupported) { CONN(h); *lpbIsSupported = 1; RETURN(ok()); }

API uint32_t Jet32GetLastError(void) { return lastError; }

API int Jet32ReconnectionNecessary(uint32_t code)
{
    return code == ERR_ILLEGAL_HANDLE || code == ERR_IP_CONTROLLER_OFFLINE || code == ERR_BASE + 91;
}

API int Jet32GetErrorDescriptionW(uint32_t code, WCHAR *buffer)
{
    const char *t = NULL;
    switch (code) {
    case 0: t = "No error"; break;
    case ERR_NOT_SUPPORTED: t = "Function not supported by the controller"; break;
    case ERR_USERABORT: t = "Aborted by the user"; break;
    case ERR_EMPTY_CONTROLLERLIST: t = "No controller found"; break;
    case ERR_ILLEGAL_HANDLE: t = "Illegal interface handle or connection closed"; break;
    case ERR_ILLEGAL_BOOLEAN_TYPE: t = "Illegal boolean type"; break;
    case ERR_ILLEGAL_BLOCK_SIZE: t = "Illegal register block size"; break;
    case ERR_ILLEGAL_REGISTER_BIT: t = "Illegal register bit"; break;
    case ERR_ILLEGAL_POINTER: t = "Illegal pointer"; break;
    case ERR_IP_CONTROLLER_OFFLINE: t = "Controller offline"; break;
    case ERR_IP_INVALID_PARAMETER: t = "Invalid parameter"; break;
    case ERR_INVALID_REG_OR_ADDR: t = "Invalid register or address"; break;
    case ERR_INVALID_PROGRAM: t = "No valid program on the controller"; break;
    case ERR_PROG_FTP_FILENOTFOUND: t = "File not found on the controller"; break;
    case ERR_FTP_NOFILESTOTRANSFER: t = "No files to transfer"; break;
    case ERR_FILE_PATH_NOT_FOUND: t = "Path not found"; break;
    case ERR_FILE_FILE_NOT_FOUND: t = "File not found"; break;
    case ERR_FILE_OPEN_FILE_FAILED: t = "Opening the file failed"; break;
    }
    if (!t || !buffer) return 0;
    char s[128]; snprintf(s, sizeof s, "%s (0x%08X)", t, code);
    wfromutf8(buffer, 128, s);
    return 1;
}

API int Jet32IsSTXController(int32_t type)
{
    return (type >= 13 && type != 14 && type < 254) ? 1 : 0;
}

API int Jet32ConvertIPAddressW(const WCHAR *str, uint32_t *lpulIPAddress)
{
    char *s = utf8(str); unsigned a, b, c, d; char extra;
    int n = sscanf(s, "%u.%u.%u.%u%c", &a, &b, &c, &d, &extra); free(s);
    if (n != 4 || a > 255 || b > 255 || c > 255 || d > 255) return fail(ERR_IP_INVALID_PARAMETER);
    *lpulIPAddress = a | (b << 8) | (c << 16) | (d << 24);
    return ok();
}

API int Jet32ConvertIPAddressToStrW(uint32_t ip, WCHAR *buffer, int32_t nMaxLen)
{
    char s[32]; snprintf(s, sizeof s, "%u.%u.%u.%u", ip & 255, (ip >> 8) & 255, (ip >> 16) & 255, ip >> 24);
    if (nMaxLen <= (int32_t)strlen(s)) return fail(ERR_IP_INVALID_PARAMETER);
    wfromutf8(buffer, nMaxLen, s);
    return ok();
}

/* this machine has the loopback address only; a scan from it finds each stand-in controller */
API int Jet32GetLocalIPAddresses(uint32_t *arr, int32_t nBufferLength, int32_t *lpnNoOfIPAddresses)
{
    *lpnNoOfIPAddresses = 1;
    if (nBufferLength >= 1) arr[0] = 0x0100007F;
    return ok();
}

API int Jet32JetIPScanSyncW(uint32_t dwSourceIP, uint32_t dwTimeout, IPSCANINFO *arr, int32_t nNoElements, int32_t *lpnNoOfDevices)
{
    (void)dwTimeout;
    pthread_mutex_lock(&lock);
    int n = 0;
    if ((dwSourceIP & 0xFF) == 127) {
        controller_for(0x0100007F);
        for (size_t i = 0; i < nControllers; i++, n++) {
            if (n >= nNoElements) continue;
            IPSCANINFO *e = &arr[n]; uint32_t size = e->dwStructSize; memset(e, 0, sizeof *e); e->dwStructSize = size;
            wfromutf8(e->szProtocolID, 5, "JWIP");
            e->wIndex = (uint16_t)(n + 1);
            e->ulIPAddress = controllers[i]->ip; e->ulSubnetMask = 0x000000FF;
            e->ulVersionNumber = 0x01000000;
            char name[31]; snprintf(name, sizeof name, "Controller %u", (controllers[i]->ip >> 24) & 255);
            wfromutf8(e->szNodeName, 31, name);
        }
    }
    *lpnNoOfDevices = n;
    RETURN(ok());
}

/* no CAN hardware on this machine */
API int Jet32ScanAndSelectCanControllerEx2(int32_t nCanHw, int32_t iBaudrate, uint32_t dwIO_Port, uint16_t wInterupt,
    int32_t bOnly, int32_t *lpnSelectedNodeID, int32_t *lpnSelectedControllerID, WCHAR *lpszProductName, void *hwndParent)
{
    (void)nCanHw; (void)iBaudrate; (void)dwIO_Port; (void)wInterupt; (void)bOnly; (void)lpnSelectedNodeID;
    (void)lpnSelectedControllerID; (void)lpszProductName; (void)hwndParent;
    return fail(ERR_EMPTY_CONTROLLERLIST);
}

API int Jet32ScanAndSelectCanDeviceEx(int32_t *lpnSelectedHardwareID, int32_t *lpnDeviceIndex, int32_t *lpnInterfaceIndex, void *hwndParent)
{
    (void)lpnSelectedHardwareID; (void)lpnDeviceIndex; (void)lpnInterfaceIndex; (void)hwndParent;
    return fail(ERR_EMPTY_CONTROLLERLIST);
}

/* ======================= registers, bools, strings ======================= */

API int Jet32GetRegister(int32_t h, uint32_t no, int32_t *v) { CONN(h); RETURN(get_reg(ct, no, v) ? ok() : 0); }
API int Jet32SetRegister(int32_t h, uint32_t no, int32_t v) { CONN(h); RETURN(set_reg(ct, no, v) ? ok() : 0); }
API int Jet32GetFloatRegister(int32_t h, uint32_t no, float *v) { CONN(h); RETURN(get_freg(ct, no, v) ? ok() : 0); }
API int Jet32SetFloatRegister(int32_t h, uint32_t no, float v) { CONN(h); RETURN(set_freg(ct, no, v) ? ok() : 0); }

API int Jet32GetRegisterBlock(int32_t h, int32_t n, int32_t mode, uint32_t no, int32_t *v)
{
    (void)mode; CONN(h);
    if (n <= 0) RETURN(fail(ERR_ILLEGAL_BLOCK_SIZE));
    for (int32_t i = 0; i < n; i++) if (!get_reg(ct, no + i, &v[i])) RETURN(0);
    RETURN(ok());
}
API int Jet32GetFloatRegisterBlock(int32_t h, int32_t n, int32_t mode, uint32_t no, float *v)
{
    (void)mode; CONN(h);
    if (n <= 0) RETURN(fail(ERR_ILLEGAL_BLOCK_SIZE));
    for (int32_t i = 0; i < n; i++) if (!get_freg(ct, no + i, &v[i])) RETURN(0);
    RETURN(ok());
}
API int Jet32GetRegisters(int32_t h, int32_t n, const uint32_t *nos, int32_t *v)
{
    CONN(h);
    for (int32_t i = 0; i < n; i++) if (!get_reg(ct, nos[i], &v[i])) RETURN(0);
    RETURN(ok());
}
API int Jet32GetFloatRegisters(int32_t h, int32_t n, const uint32_t *nos, float *v)
{
    CONN(h);
    for (int32_t i = 0; i < n; i++) if (!get_freg(ct, nos[i], &v[i])) RETURN(0);
    RETURN(ok());
}
API int Jet32SetRegisters(int32_t h, int32_t n, const uint32_t *nos, const int32_t *v)
{
    CONN(h);
    for (int32_t i = 0; i < n; i++) if (!set_reg(ct, nos[i], v[i])) RETURN(0);
    RETURN(ok());
}

/* indirect access: the register number is taken from register dwNumber, plus the offset */
static int resolve(Controller *c, uint32_t *no, int32_t bIndirect, int32_t lOffset)
{
    if (bIndirect) { int32_t r; if (!get_reg(c, *no, &r)) return 0; *no = (uint32_t)r; }
    *no += (uint32_t)lOffset;
    return 1;
}

API int Jet32GetBool(int32_t h, int32_t type, uint32_t no, int32_t *v, uint16_t bit) { CONN(h); RETURN(get_bool(ct, type, no, bit, v) ? ok() : 0); }
API int Jet32SetBool(int32_t h, int32_t type, uint32_t no, int32_t v) { CONN(h); RETURN(set_bool(ct, type, no, 0, v) ? ok() : 0); }
API int Jet32GetBoolEx(int32_t h, int32_t type, uint32_t no, int32_t ind, int32_t off, int32_t *v, int16_t bit)
{
    CONN(h); RETURN(resolve(ct, &no, ind, off) && get_bool(ct, type, no, bit, v) ? ok() : 0);
}
API int Jet32SetBoolEx(int32_t h, int32_t type, uint32_t no, int32_t ind, int32_t off, int32_t v)
{
    CONN(h); RETURN(resolve(ct, &no, ind, off) && set_bool(ct, type, no, 0, v) ? ok() : 0);
}
API int Jet32SetBoolEx2(int32_t h, int32_t type, uint32_t no, int32_t ind, int32_t off, int32_t v, uint16_t bit)
{
    CONN(h); RETURN(resolve(ct, &no, ind, off) && set_bool(ct, type, no, bit, v) ? ok() : 0);
}

static int get_string(Controller *c, uint32_t no, WCHAR *dst, size_t cap, int32_t *len)
{
    if (no > MAX_REGISTER) return fail(ERR_INVALID_REG_OR_ADDR);
    TextReg *t = text(c, no, 0);
    wcopy(dst, cap, t ? t->text : NULL);
    if (len) *len = (int32_t)wlen(dst);
    return ok();
}
static int set_string(Controller *c, uint32_t no, const WCHAR *s)
{
    if (no > MAX_REGISTER) return fail(ERR_INVALID_REG_OR_ADDR);
    TextReg *t = text(c, no, 1); free(t->text); t->text = wdup(s);
    return ok();
}
/* a text register holds at most 380 characters */
API int Jet32GetStringW(int32_t h, uint32_t no, uint16_t wFlags, WCHAR *buffer) { (void)wFlags; CONN(h); RETURN(get_string(ct, no, buffer, 381, NULL)); }
API int Jet32SetStringW(int32_t h, uint32_t no, uint16_t wFlags, const WCHAR *s) { (void)wFlags; CONN(h); RETURN(set_string(ct, no, s)); }
API int Jet32SetStringExW(int32_t h, uint32_t no, uint16_t wFlags, int32_t ind, int32_t off, const WCHAR *s)
{
    (void)wFlags; CONN(h); RETURN(resolve(ct, &no, ind, off) ? set_string(ct, no, s) : 0);
}
API int Jet32GetStringEx2W(int32_t h, uint32_t no, uint16_t wFlags, int32_t ind, int32_t off, WCHAR *buffer, int32_t *lpnLen)
{
    (void)wFlags; CONN(h);
    size_t cap = lpnLen && *lpnLen > 0 ? (size_t)*lpnLen : 381; if (cap > 381) cap = 381;
    RETURN(resolve(ct, &no, ind, off) ? get_string(ct, no, buffer, cap, lpnLen) : 0);
}

/* ======================= STX memory ======================= */

API int Jet32GetMemoryMapping(int32_t h, int32_t nModule, int32_t *lplStatic, int32_t *lplGlobal, int32_t *lplConstant)
{
    (void)nModule; CONN(h);
    *lplStatic = 0x00100000; *lplGlobal = 0x00200000; *lplConstant = 0x00300000;
    RETURN(ok());
}

/* a read fills the buffer with the value of the data type (zero beyond it), strings up to the buffer size */
static int read_memory(int32_t h, int32_t type, uint32_t addr, void *data, int32_t nDataSize)
{
    CONN(h);
    if (!data || nDataSize < 0) RETURN(fail(ERR_ILLEGAL_POINTER));
    size_t n = (size_t)nDataSize;
    if ((type >= 18 && type <= 24) || type == 26 || type == 33) { size_t t = type_size(type, "", 0); if (t < n) n = t; }
    if (!mem_check(addr, n)) RETURN(0);
    memset(data, 0, (size_t)nDataSize);
    mem_read(ct, addr, data, n);
    RETURN(ok());
}
static int write_memory(int32_t h, int32_t type, uint32_t addr, const void *data, int32_t nAnySize)
{
    CONN(h);
    if (!data) RETURN(fail(ERR_ILLEGAL_POINTER));
    size_t n = type_size(type, data, nAnySize);
    if (!mem_check(addr, n)) RETURN(0);
    mem_write(ct, addr, data, n);
    RETURN(ok());
}
API int Jet32ReadMemory(int32_t h, int32_t type, uint32_t addr, void *data, int32_t nDataSize, uint32_t dwFlags, int32_t nAnySize)
{
    (void)dwFlags; (void)nAnySize; return read_memory(h, type, addr, data, nDataSize);
}
API int Jet32ReadMemoryEx(int32_t h, int32_t type, uint32_t addr, void *data, int32_t nDataSize, uint32_t dwFlags, int32_t nAnySize, int32_t bConvertToAnsi)
{
    (void)dwFlags; (void)nAnySize; (void)bConvertToAnsi; return read_memory(h, type, addr, data, nDataSize);
}
API int Jet32WriteMemory(int32_t h, int32_t type, uint32_t addr, const void *data, uint32_t dwFlags, int32_t nAnySize)
{
    (void)dwFlags; return write_memory(h, type, addr, data, nAnySize);
}
API int Jet32WriteMemoryEx(int32_t h, int32_t type, uint32_t addr, const void *data, uint32_t dwFlags, int32_t nAnySize, int32_t bConvertToOem)
{
    (void)dwFlags; (void)bConvertToOem; return write_memory(h, type, addr, data, nAnySize);
}
API int Jet32ReadMemoryBit(int32_t h, uint32_t addr, int32_t type, int32_t bit, int32_t *lpbStatus)
{
    (void)type; CONN(h);
    if (bit < 0 || bit > 63) RETURN(fail(ERR_ILLEGAL_REGISTER_BIT));
    if (!mem_check(addr + bit / 8, 1)) RETURN(0);
    uint8_t b; mem_read(ct, addr + bit / 8, &b, 1); *lpbStatus = (b >> (bit % 8)) & 1;
    RETURN(ok());
}
API int Jet32WriteMemoryBit(int32_t h, uint32_t addr, int32_t type, int32_t bit, int32_t bStatus)
{
    (void)type; CONN(h);
    if (bit < 0 || bit > 63) RETURN(fail(ERR_ILLEGAL_REGISTER_BIT));
    if (!mem_check(addr + bit / 8, 1)) RETURN(0);
    uint8_t b; mem_read(ct, addr + bit / 8, &b, 1);
    b = bStatus ? (uint8_t)(b | (1 << (bit % 8))) : (uint8_t)(b & ~(1 << (bit % 8)));
    mem_write(ct, addr + bit / 8, &b, 1);
    RETURN(ok());
}

/* BSTR as Mono frees it: a 4-byte length in front of the characters, allocated with malloc */
static void *bstr(const WCHAR *s)
{
    size_t n = wlen(s); uint8_t *p = malloc(4 + n * 2 + 2);
    uint32_t bytes = (uint32_t)(n * 2); memcpy(p, &bytes, 4); if (n) memcpy(p + 4, s, n * 2); memset(p + 4 + n * 2, 0, 2);
    return p + 4;
}

/* values as VARIANTs, one per destination (CtrlMemType numbering of 021/019) */
static int read_dest(Controller *c, CTRLDEST *d, VARIANT *v)
{
    uint32_t no = d->dwNumber;
    memset(v, 0, sizeof *v);
    if (d->typeMem < 50 && !resolve(c, &no, d->bIndirect, d->lOffset)) return 0;
    switch (d->typeMem) {
    case 0: v->vt = 3; return get_reg(c, no, &v->u.l);
    case 1: v->vt = 4; return get_freg(c, no, &v->u.f);
    case 2: case 3: case 4: { int32_t b; if (!get_bool(c, d->typeMem == 2 ? 2 : d->typeMem == 3 ? 1 : 0, no, 0, &b)) return 0; v->vt = 11; v->u.b = b ? -1 : 0; return 1; }
    case 7: { int32_t b; if (!get_bool(c, 3, no, d->nBitNo, &b)) return 0; v->vt = 11; v->u.b = b ? -1 : 0; return 1; }
    case 5: { WCHAR buf[381]; if (!get_string(c, no, buf, 381, NULL)) return 0; v->vt = 8; v->u.p = bstr(buf); return 1; }
    }
    uint32_t addr = no + d->dwSTXAddrOffset; size_t n;
    switch (d->typeMem) {
    case 50: case 51: n = 1; v->vt = 11; break;
    case 52: n = 1; v->vt = 16; break;
    case 53: n = 1; v->vt = 17; break;
    case 54: n = 2; v->vt = 2; break;
    case 55: n = 2; v->vt = 18; break;
    case 56: n = 4; v->vt = 3; break;
    case 57: n = 4; v->vt = 4; break;
    case 58: n = 8; v->vt = 5; break;
    case 65: n = 4; v->vt = 19; break;
    case 60: case 66: case 67: n = 8; v->vt = 20; break;
    default: return fail(ERR_NOT_SUPPORTED);
    }
    if (!mem_check(addr, n)) return 0;
    uint8_t raw[8] = {0}; mem_read(c, addr, raw, n);
    if (d->typeMem == 50) { v->u.b = (raw[0] >> (d->nBitNo & 7)) & 1 ? -1 : 0; return 1; }
    if (d->typeMem == 51) { v->u.b = raw[0] ? -1 : 0; return 1; }
    memcpy(&v->u, raw, n);
    return 1;
}

API int Jet32ReadMultipleRawDataEx2(int64_t h, int32_t nNumber, CTRLDEST *dest, VARIANT *values, int32_t *lpbAbortionFlag, int32_t bIgnoreProtErrors)
{
    CONN(h);
    for (int32_t i = 0; i < nNumber; i++) {
        if (lpbAbortionFlag && *lpbAbortionFlag) RETURN(fail(ERR_USERABORT));
        if (!read_dest(ct, &dest[i], &values[i])) {
            if (!bIgnoreProtErrors) RETURN(0);
            memset(&values[i], 0, sizeof values[i]); values[i].vt = 10; values[i].u.l = (int32_t)lastError;
        }
    }
    RETURN(ok());
}

/* located IO, device manager PDO/SDO and RPC address hardware that the stand-in does not have */
#define NOT_SUPPORTED_FN(name, params) API int name params { return fail(ERR_NOT_SUPPORTED); }
NOT_SUPPORTED_FN(Jet32ReadLocatedIO, (int32_t h, int32_t i, uint32_t a, uint16_t *l, void *b, int32_t n))
NOT_SUPPORTED_FN(Jet32ReadLocatedIOAddress, (int32_t h, int32_t i, uint32_t a, uint16_t *l, void *b, int32_t n))
NOT_SUPPORTED_FN(Jet32ReadLocatedIOArrayIdx, (int32_t h, int32_t i, uint32_t a, uint16_t x, uint16_t *l, void *b, int32_t n))
NOT_SUPPORTED_FN(Jet32WriteLocatedIO, (int32_t h, int32_t i, uint32_t a, uint16_t l, void *b))
NOT_SUPPORTED_FN(Jet32WriteLocatedIOArrayIdx, (int32_t h, int32_t i, uint32_t a, uint16_t x, uint16_t l, void *b))
NOT_SUPPORTED_FN(Jet32ReadDeviceManagerPDO, (int32_t h, uint8_t o, uint16_t al, uint16_t dl, uint8_t t, uint32_t d, uint16_t x, uint8_t s, uint16_t *r, void *b, int32_t n))
NOT_SUPPORTED_FN(Jet32WriteDeviceManagerPDO, (int32_t h, uint8_t o, uint16_t al, uint16_t dl, uint8_t t, uint32_t d, uint16_t x, uint8_t s, void *b))
NOT_SUPPORTED_FN(Jet32ReadDeviceManagerSDO, (int32_t h, uint16_t dl, uint8_t t, uint32_t d, uint16_t x, uint8_t s, uint16_t *r, void *b, int32_t n))
NOT_SUPPORTED_FN(Jet32WriteDeviceManagerSDO, (int32_t h, uint16_t dl, uint8_t t, uint32_t d, uint16_t x, uint8_t s, void *b))
NOT_SUPPORTED_FN(Jet32RemoteProcedureCallExW, (int32_t h, void *descr, void *data, uint32_t t, int32_t *res, uint32_t ip, int32_t as, int32_t *ref, uint32_t f))

API int Jet32InitializeRPCServer(uint16_t wPortAddress, uint32_t ulIPAddress) { (void)wPortAddress; (void)ulIPAddress; return ok(); }
API int Jet32UninitializeRPCServer(void) { return ok(); }

/* ======================= program and tasks ======================= */

static int32_t checksum(const Controller *c)
{
    uint32_t s = 0; for (size_t i = 0; i < c->programSize; i++) s = s * 31 + c->program[i];
    return (int32_t)s;
}

API int Jet32DownloadWholeProgramEx2W(int32_t h, const WCHAR *file, uint32_t baud, int32_t dlg, uint32_t flags,
                                      TransferCallback cb, void *param, const WCHAR *project)
{
    (void)baud; (void)dlg; (void)cb; (void)param; CONN(h);
    size_t size; uint8_t *data = read_local(file, &size);
    if (!data) RETURN(fail(ERR_FILE_FILE_NOT_FOUND));
    free(ct->program); ct->program = data; ct->programSize = size;
    wcopy(ct->programName, 260, project && project[0] ? project : file);
    ct->running = (flags & 1024) == 0;        /* dwProgFlagNoStartProgram */
    ct->taskBroken = 0;
    RETURN(ok());
}

API int Jet32GetSTXProgramFileW(int32_t h, WCHAR *buffer, int32_t nMaxLen)
{
    CONN(h);
    if (!ct->program) RETURN(fail(ERR_INVALID_PROGRAM));
    wcopy(buffer, nMaxLen > 0 ? (size_t)nMaxLen : 0, ct->programName);
    RETURN(ok());
}

#define PROGRAM_FN(name, body) API int name(int32_t h) { CONN(h); if (!ct->program) RETURN(fail(ERR_INVALID_PROGRAM)); body; RETURN(ok()); }
PROGRAM_FN(Jet32ProgramStart, ct->running = 1)
PROGRAM_FN(Jet32ProgramStop, ct->running = 0)
PROGRAM_FN(Jet32ProgramReset, ct->running = 0; ct->taskBroken = 0)
PROGRAM_FN(Jet32ProgramReload, ct->running = 1; ct->taskBroken = 0)
PROGRAM_FN(Jet32ProgramRestart, ct->running = 1; ct->taskBroken = 0)

API int Jet32ProgramStatus(int32_t h, uint16_t *lpwStatus) { CONN(h); *lpwStatus = ct->running ? 1 : 0; RETURN(ok()); }

API int Jet32ProgramChecksum(int32_t h, int32_t nModule, int32_t *v)
{
    (void)nModule; CONN(h); if (!ct->program) RETURN(fail(ERR_INVALID_PROGRAM)); *v = checksum(ct); RETURN(ok());
}
API int Jet32ProgramCheckDataId(int32_t h, int32_t nModule, int32_t *v)
{
    (void)nModule; CONN(h); if (!ct->program) RETURN(fail(ERR_INVALID_PROGRAM)); *v = checksum(ct) ^ 0x5A5A5A5A; RETURN(ok());
}
API int Jet32CheckProgramHeader(int32_t h, int32_t lModule, int32_t lBlock, STXPRGHEADERDATA *d)
{
    (void)lModule; (void)lBlock; CONN(h);
    if (!ct->program) RETURN(fail(ERR_INVALID_PROGRAM));
    uint32_t size = d->dwStructSize; memset(d, 0, sizeof *d); d->dwStructSize = size;
    RETURN(ok());
}

/* a loaded program has one task, task 0 */
static int task_check(Controller *c, int32_t task) { return c->program && task == 0 ? 1 : fail(ERR_INVALID_REG_OR_ADDR); }
API int Jet32TaskStatus(int32_t h, int32_t task, uint16_t *lpwFlags, uint16_t *lpwState, STXTASKSTATE *st)
{
    CONN(h);
    if (!task_check(ct, task)) RETURN(0);
    *lpwFlags = 0; *lpwState = ct->taskBroken ? 2 : ct->running ? 1 : 0;
    uint32_t size = st->dwStructSize; memset(st, 0, sizeof *st); st->dwStructSize = size;
    RETURN(ok());
}
API int Jet32TaskBreak(int32_t h, int32_t task) { CONN(h); if (!task_check(ct, task)) RETURN(0); ct->taskBroken = 1; RETURN(ok()); }
API int Jet32TaskContinue(int32_t h, int32_t task, uint32_t flags) { (void)flags; CONN(h); if (!task_check(ct, task)) RETURN(0); ct->taskBroken = 0; RETURN(ok()); }
API int Jet32TaskRestart(int32_t h, int32_t task) { CONN(h); if (!task_check(ct, task)) RETURN(0); ct->taskBroken = 0; ct->running = 1; RETURN(ok()); }
API int Jet32GetTaskLockInfo(int32_t h, int32_t task, int32_t *lplTaskID, int32_t *lplLockCount)
{
    (void)task; CONN(h); *lplTaskID = -1; *lplLockCount = 0; RETURN(ok());
}

API int Jet32GetMemorySizeUsedEx(int32_t h, int32_t nModule, STXMEMSIZEUSED *m)
{
    (void)nModule; CONN(h);
    uint32_t size = m->dwStructSize; memset(m, 0, sizeof *m); m->dwStructSize = size;
    int32_t total = 16 * 1024 * 1024, code = (int32_t)ct->programSize, data = (int32_t)(ct->nPages * 4096);
    m->lMemTotal = total; m->lCodeUsed = code; m->lDataUsed = data;
    m->lJetVMTotal = total; m->lJetVMUsed = code + data; m->lJetVMFree = total - code - data;
    m->lUserTotal = total; m->lUserUsed = code + data; m->lUserFree = total - code - data;
    RETURN(ok());
}

/* An OS file starts with the header 021's OsHelper reads (little-endian: marker, module id, loader start and
   length as 16 bits, system start and length as 32 bits, id option). A file whose parts lie outside it is
   refused as an invalid program; otherwise the callback gets the loader (152), the system bytes sent (155) and
   the flash copy in percent, int max at the end (156), as 010's OsUpdateModel reads them. */
API int Jet32OSDownloadExW(int32_t h, const WCHAR *file, uint32_t baud, int32_t dlg, uint32_t flags, void *ext, TransferCallback cb, void *param)
{
    (void)baud; (void)dlg; (void)flags; (void)ext; CONN(h);
    size_t size; uint8_t *data = read_local(file, &size);
    if (!data) RETURN(fail(ERR_FILE_FILE_NOT_FOUND));
    uint16_t lodStart = 0, lodLength = 0; int32_t sysStart = 0, sysLength = 0;
    if (size >= 18) { memcpy(&lodStart, data + 4, 2); memcpy(&lodLength, data + 6, 2); memcpy(&sysStart, data + 8, 4); memcpy(&sysLength, data + 12, 4); }
    free(data);
    if (size < 18 || (size_t)lodStart + lodLength > size || sysStart < 18 || sysLength <= 0 || (size_t)sysStart + (size_t)sysLength > size)
        RETURN(fail(ERR_INVALID_PROGRAM));
    int32_t n = lodLength;
    if (cb && cb(h, 152, &n, param) == 0) RETURN(fail(ERR_USERABORT));
    for (int32_t sent = 0; sent < sysLength; ) {
        sent += sysLength - sent < 16384 ? sysLength - sent : 16384; n = sent;
        if (cb && cb(h, 155, &n, param) == 0) RETURN(fail(ERR_USERABORT));
    }
    for (int32_t percent = 25; percent <= 100; percent += 25) { n = percent; if (cb && cb(h, 156, &n, param) == 0) RETURN(fail(ERR_USERABORT)); }
    n = 0x7FFFFFFF; if (cb) cb(h, 156, &n, param);
    RETURN(ok());
}

/* no licences are installed on the stand-in controller: the first entry ends the list */
API int Jet32GetLicenseInfoW(int32_t h, LICENSEINFO *info)
{
    CONN(h);
    uint32_t size = info->dwStructSize; memset(info, 0, sizeof *info); info->dwStructSize = size;
    RETURN(ok());
}

API int Jet32GetExtensionLabelStringsW(int32_t nControllerId, int16_t wOSID, WCHAR *slot, int64_t *slotLen,
                                       WCHAR *module, int64_t *moduleLen, WCHAR *slave, int64_t *slaveLen)
{
    (void)nControllerId; (void)wOSID;
    wfromutf8(slot, (size_t)*slotLen, "Slot"); *slotLen = 4;
    wfromutf8(module, (size_t)*moduleLen, "Module"); *moduleLen = 6;
    wfromutf8(slave, (size_t)*slaveLen, "Slave"); *slaveLen = 5;
    return ok();
}

/* ======================= files ======================= */

API int Jet32DownloadFTPFileW(int32_t h, const WCHAR *local, const WCHAR *remote, int32_t dlg, uint32_t flags, TransferCallback cb, void *param)
{
    (void)dlg; CONN(h); RETURN(transfer(h, cn, 0, local, remote, flags, cb, param) ? ok() : 0);
}
API int Jet32UploadFTPFileW(int32_t h, const WCHAR *local, const WCHAR *remote, int32_t dlg, uint32_t flags, TransferCallback cb, void *param)
{
    (void)dlg; CONN(h); RETURN(transfer(h, cn, 1, local, remote, flags, cb, param) ? ok() : 0);
}
API int Jet32DownloadFTPFileListW(int32_t h, FILELISTTOTRANSFERW *list, int32_t dlg, uint32_t flags, TransferCallback cb, void *param)
{
    (void)dlg; return transfer_list(h, 0, list, flags, cb, param);
}
API int Jet32UploadFTPFileListW(int32_t h, FILELISTTOTRANSFERW *list, int32_t dlg, uint32_t flags, TransferCallback cb, void *param)
{
    (void)dlg; return transfer_list(h, 1, list, flags, cb, param);
}

static int remove_path(Connection *cn, const WCHAR *name)
{
    char path[520]; norm_path(cn, name, path, sizeof path);
    File *f = find_file(cn->ctrl, path);
    if (!f || f->isDir) return fail(ERR_FILE_FILE_NOT_FOUND);
    remove_file(cn->ctrl, f);
    return ok();
}
API int Jet32DeleteFTPFileW(int32_t h, const WCHAR *remote, int32_t bSilent, uint32_t flags) { (void)bSilent; (void)flags; CONN(h); RETURN(remove_path(cn, remote)); }
API int Jet32RemoveFileW(int32_t h, const WCHAR *file) { CONN(h); RETURN(remove_path(cn, file)); }

API int Jet32FileExistsW(int32_t h, const WCHAR *file, int32_t *exists)
{
    CONN(h); char path[520]; norm_path(cn, file, path, sizeof path);
    File *f = find_file(ct, path); *exists = f && !f->isDir;
    RETURN(ok());
}
API int Jet32GetFileSizeW(int32_t h, const WCHAR *file, uint32_t *size)
{
    CONN(h); char path[520]; norm_path(cn, file, path, sizeof path);
    File *f = find_file(ct, path);
    if (!f || f->isDir) RETURN(fail(ERR_FILE_FILE_NOT_FOUND));
    *size = (uint32_t)f->size;
    RETURN(ok());
}
/* the date comes back as a VARIANT of type VT_DATE (days since 1899-12-30) */
API int Jet32GetFileDateW(int64_t h, const WCHAR *file, VARIANT *date)
{
    CONN(h); char path[520]; norm_path(cn, file, path, sizeof path);
    File *f = find_file(ct, path);
    if (!f) RETURN(fail(ERR_FILE_FILE_NOT_FOUND));
    memset(date, 0, sizeof *date); date->vt = 7;
    struct tm tm; localtime_r(&f->date, &tm);
    time_t local = f->date + tm.tm_gmtoff;
    date->u.d = 25569.0 + (double)local / 86400.0;
    RETURN(ok());
}

API int Jet32GetCurrentDirectoryW(int64_t h, WCHAR *buffer, int32_t nMaxLen)
{
    CONN(h); if (nMaxLen <= (int32_t)strlen(cn->cwd)) RETURN(fail(ERR_IP_INVALID_PARAMETER));
    wfromutf8(buffer, (size_t)nMaxLen, cn->cwd); RETURN(ok());
}
API int Jet32SetCurrentDirectoryW(int64_t h, const WCHAR *dir)
{
    CONN(h); char path[520]; norm_path(cn, dir, path, sizeof path);
    if (!dir_exists(ct, path)) RETURN(fail(ERR_FILE_PATH_NOT_FOUND));
    snprintf(cn->cwd, sizeof cn->cwd, "%s", path); RETURN(ok());
}

/* option 50 lists the files, 51 the folders of the current directory */
API int Jet32FilesOfCurrentDirectoryW(int64_t h, uint8_t byOption, const WCHAR *filter, FILEDIRRESULT *res)
{
    (void)filter; CONN(h);
    size_t n = 0; const char *base = strcmp(cn->cwd, "/") ? cn->cwd : "";
    WCHAR **names = calloc(ct->nFiles + 1, sizeof *names);
    for (size_t i = 0; i < ct->nFiles; i++) {
        const char *p = ct->files[i].path;
        if (strncmp(p, base, strlen(base)) || p[strlen(base)] != '/' || strchr(p + strlen(base) + 1, '/')) continue;
        if (ct->files[i].isDir != (byOption == 51)) continue;
        names[n] = calloc(260, sizeof(WCHAR)); wfromutf8(names[n], 260, p + strlen(base) + 1); n++;
    }
    res->nNoOfNames = (int32_t)n; res->lplpszNames = names;
    RETURN(ok());
}
API int Jet32FreeGetFileListW(FILEDIRRESULT *res)
{
    for (int32_t i = 0; i < res->nNoOfNames; i++) free(res->lplpszNames[i]);
    free(res->lplpszNames); res->lplpszNames = NULL; res->nNoOfNames = 0;
    return ok();
}

/* the file id is written as a 32-bit value; 019 passes a zeroed 64-bit slot */
API int Jet32OpenFileW(int32_t h, const WCHAR *file, uint8_t byFlags, int32_t *lplFileID)
{
    CONN(h); char path[520]; norm_path(cn, file, path, sizeof path);
    File *f = find_file(ct, path);
    if (!f && (byFlags & 1)) f = put_file(ct, path, NULL, 0);
    if (!f || f->isDir) RETURN(fail(ERR_FILE_FILE_NOT_FOUND));
    for (int i = 0; i < 16; i++)
        if (!cn->files[i].open) {
            cn->files[i].open = 1; cn->files[i].id = cn->nextFileId++; cn->files[i].file = f; cn->files[i].pos = 0;
            *lplFileID = cn->files[i].id; RETURN(ok());
        }
    RETURN(fail(ERR_FILE_OPEN_FILE_FAILED));
}
static OpenFile *open_file(Connection *cn, int32_t id)
{
    for (int i = 0; i < 16; i++) if (cn->files[i].open && cn->files[i].id == id) return &cn->files[i];
    lastError = ERR_FILE_OPEN_FILE_FAILED; return NULL;
}
API int Jet32CloseFile(int32_t h, int32_t id) { CONN(h); OpenFile *o = open_file(cn, id); if (!o) RETURN(0); o->open = 0; RETURN(ok()); }
/* reads up to lSize bytes; 0 bytes read means the end of the file */
API int Jet32FileRead(int32_t h, int32_t id, int32_t lSize, uint8_t byFlags, int32_t chEOL, int32_t *lplRetSize, uint8_t *data)
{
    (void)byFlags; (void)chEOL; CONN(h);
    OpenFile *o = open_file(cn, id); if (!o) RETURN(0);
    size_t left = o->file->size > o->pos ? o->file->size - o->pos : 0, n = lSize > 0 && (size_t)lSize < left ? (size_t)lSize : left;
    if (n) memcpy(data, o->file->data + o->pos, n);
    o->pos += n; *lplRetSize = (int32_t)n;
    RETURN(ok());
}

/* ======================= services (cyclic value groups) =======================
 * A service watches one controller; its items (CTRLDEST destinations) are read every 100 ms by a
 * worker thread, and each registered event callback gets eOnChange (0) when an item's value
 * changes and eOnChangeStatus (7, dwValue 1 = online, value = the memory mapping) when the
 * service comes online. */

typedef struct { uint32_t dwStructSize; int32_t typeEvent; int32_t nItemId; VARIANT *lpvValue; uint32_t dwValue; int32_t bStatus; void *lpParam; } SERVICEEVENT;
typedef void (*EventCallback)(int32_t nServiceId, SERVICEEVENT *ev, void *lpParam);

typedef struct { int used, id; uint32_t ip; int online; } Service;
typedef struct { int used, id, svc, active; WCHAR name[64]; } Group;
typedef struct { int used, id, svc, group, client, active, sent; WCHAR name[260]; CTRLDEST dest; VARIANT last; WCHAR lastText[381]; } Item;
typedef struct { int used; uint32_t cookie; EventCallback cb; void *param; } Sink;
typedef struct { int svc; SERVICEEVENT ev; VARIANT value; int32_t mem[3]; WCHAR text[381]; } Pending;

static Service *services; static size_t nServices;
static Group *groups; static size_t nGroups;
static Item *items; static size_t nItems;
static Sink *sinks; static size_t nSinks;
static int worker;

static Service *service(int32_t id) { for (size_t i = 0; i < nServices; i++) if (services[i].used && services[i].id == id) return &services[i]; return NULL; }

static void *service_worker(void *arg)
{
    (void)arg;
    for (;;) {
        struct timespec ts = { 0, 100 * 1000 * 1000 }; nanosleep(&ts, NULL);
        Pending *ev = NULL; size_t nEv = 0, cap = 0;
        Sink local[32]; size_t nLocal = 0;
        pthread_mutex_lock(&lock);
        uint32_t savedError = lastError;
        for (size_t i = 0; i < nSinks && nLocal < 32; i++) if (sinks[i].used) local[nLocal++] = sinks[i];
        for (size_t i = 0; i < nServices; i++) {
            Service *sv = &services[i];
            if (!sv->used || sv->online) continue;
            sv->online = 1;
            if (nEv == cap) ev = realloc(ev, (cap = cap * 2 + 8) * sizeof *ev);
            Pending *p = &ev[nEv++]; memset(p, 0, sizeof *p); p->svc = sv->id;
            p->mem[0] = 0x00100000; p->mem[1] = 0x00200000; p->mem[2] = 0x00300000;
            p->value.vt = 0x2003; p->ev.typeEvent = 7; p->ev.dwValue = 1; p->ev.bStatus = 1;
        }
        for (size_t i = 0; i < nItems; i++) {
            Item *it = &items[i]; Service *sv = it->used && it->active ? service(it->svc) : NULL;
            if (!sv) continue;
            Controller *c = controller_for(sv->ip);
            VARIANT v; WCHAR text[381] = {0};
            if (it->dest.typeMem == 5) {
                uint32_t no = it->dest.dwNumber;
                if (!resolve(c, &no, it->dest.bIndirect, it->dest.lOffset) || !get_string(c, no, text, 381, NULL)) continue;
                memset(&v, 0, sizeof v); v.vt = 8;
                if (it->sent && !memcmp(text, it->lastText, sizeof text)) continue;
                memcpy(it->lastText, text, sizeof text);
            } else {
                if (!read_dest(c, &it->dest, &v)) { memset(&v, 0, sizeof v); v.vt = 10; v.u.l = (int32_t)lastError; }
                if (it->sent && !memcmp(&v, &it->last, sizeof v)) continue;
                it->last = v;
            }
            it->sent = 1;
            if (nEv == cap) ev = realloc(ev, (cap = cap * 2 + 8) * sizeof *ev);
            Pending *p = &ev[nEv++]; memset(p, 0, sizeof *p); p->svc = it->svc;
            p->value = v; memcpy(p->text, text, sizeof text);
            p->ev.typeEvent = 0; p->ev.nItemId = it->client; p->ev.bStatus = v.vt != 10;
        }
        lastError = savedError;
        pthread_mutex_unlock(&lock);
        for (size_t e = 0; e < nEv; e++) {
            Pending *p = &ev[e];
            if (p->value.vt == 0x2003) p->value.u.p = p->mem;
            if (p->value.vt == 8) p->value.u.p = bstr(p->text);
            p->ev.dwStructSize = sizeof p->ev; p->ev.lpvValue = &p->value;
            for (size_t k = 0; k < nLocal; k++) { p->ev.lpParam = local[k].param; local[k].cb(p->svc, &p->ev, local[k].param); }
            if (p->value.vt == 8) free((uint8_t *)p->value.u.p - 4);
        }
        free(ev);
    }
    return NULL;
}
static void start_worker(void)
{
    if (worker) return;
    pthread_t t; worker = pthread_create(&t, NULL, service_worker, NULL) == 0;
    if (worker) pthread_detach(t);
}

API int Jet32GetFreeServiceId(int32_t *id) { pthread_mutex_lock(&lock); *id = nextServiceId++; RETURN(ok()); }
API int Jet32AddServiceW(int32_t svc, int32_t type, INTERFACEPARAMW *param, uint32_t interval)
{
    (void)type; (void)interval;
    if (!param || (param->ulIPAddress & 0xFF) != 127) return fail(ERR_IP_CONTROLLER_OFFLINE);
    pthread_mutex_lock(&lock);
    if (service(svc)) RETURN(fail(ERR_IP_INVALID_PARAMETER));
    services = grow(services, &nServices, sizeof *services);
    Service *sv = &services[nServices - 1]; sv->used = 1; sv->id = svc; sv->ip = param->ulIPAddress;
    start_worker();
    RETURN(ok());
}
API int Jet32SetServiceLCID(int32_t svc, uint32_t lcid) { (void)lcid; pthread_mutex_lock(&lock); RETURN(service(svc) ? ok() : fail(ERR_IP_INVALID_PARAMETER)); }
API int Jet32RemoveService(int32_t id)
{
    pthread_mutex_lock(&lock);
    Service *sv = service(id); if (!sv) RETURN(fail(ERR_IP_INVALID_PARAMETER));
    sv->used = 0;
    for (size_t i = 0; i < nGroups; i++) if (groups[i].svc == id) groups[i].used = 0;
    for (size_t i = 0; i < nItems; i++) if (items[i].svc == id) items[i].used = 0;
    RETURN(ok());
}
static int wsame(const WCHAR *a, const WCHAR *b) { size_t n = wlen(a); return n == wlen(b) && (!n || !memcmp(a, b, n * 2)); }
static Group *group_named(int32_t svc, const WCHAR *name)
{
    for (size_t i = 0; i < nGroups; i++) if (groups[i].used && groups[i].svc == svc && wsame(groups[i].name, name)) return &groups[i];
    return NULL;
}
API int Jet32AddGroupStrW(int32_t svc, const WCHAR *name, int32_t upd, int32_t active, int32_t *id)
{
    (void)upd; pthread_mutex_lock(&lock);
    if (!service(svc)) RETURN(fail(ERR_IP_INVALID_PARAMETER));
    Group *g = group_named(svc, name);
    if (!g) { groups = grow(groups, &nGroups, sizeof *groups); g = &groups[nGroups - 1]; g->used = 1; g->id = nextGroupId++; g->svc = svc; wcopy(g->name, 64, name); }
    g->active = active != 0; *id = g->id;
    RETURN(ok());
}
API int Jet32RemoveGroup(int32_t id)
{
    pthread_mutex_lock(&lock);
    for (size_t i = 0; i < nGroups; i++)
        if (groups[i].used && groups[i].id == id) {
            groups[i].used = 0;
            for (size_t k = 0; k < nItems; k++) if (items[k].group == id) items[k].used = 0;
            RETURN(ok());
        }
    RETURN(fail(ERR_IP_INVALID_PARAMETER));
}
/* the last argument receives the id of the item's group */
API int Jet32AddItemStrW(int32_t svc, const WCHAR *group, const WCHAR *name, int32_t client, CTRLDEST *dest, int32_t active, int32_t *lpnGroupId)
{
    pthread_mutex_lock(&lock);
    Group *g = service(svc) ? group_named(svc, group) : NULL;
    if (!g || !dest) RETURN(fail(ERR_IP_INVALID_PARAMETER));
    items = grow(items, &nItems, sizeof *items);
    Item *it = &items[nItems - 1]; it->used = 1; it->id = nextItemId++; it->svc = svc; it->group = g->id;
    it->client = client; it->active = active != 0; it->dest = *dest; it->dest.lpszSTXMemDescr = NULL; it->dest.lpOffsetDependency = NULL; it->dest.lpDimensions = NULL;
    wcopy(it->name, 260, name);
    *lpnGroupId = g->id;
    RETURN(ok());
}
static Item *item_named(int32_t svc, const WCHAR *name)
{
    for (size_t i = 0; i < nItems; i++) if (items[i].used && items[i].svc == svc && wsame(items[i].name, name)) return &items[i];
    return NULL;
}
API int Jet32ItemChangeSTXVariableAddressStrW(int32_t svc, const WCHAR *name, uint32_t addr)
{
    pthread_mutex_lock(&lock);
    Item *it = item_named(svc, name); if (!it) RETURN(fail(ERR_IP_INVALID_PARAMETER));
    it->dest.dwNumber = addr; it->sent = 0;
    RETURN(ok());
}
/* items are known by the client handle given to Jet32AddItemStrW */
API int Jet32RemoveItem(int32_t id)
{
    pthread_mutex_lock(&lock);
    for (size_t i = 0; i < nItems; i++) if (items[i].used && items[i].client == id) { items[i].used = 0; RETURN(ok()); }
    RETURN(fail(ERR_IP_INVALID_PARAMETER));
}
API int Jet32RemoveItemStrW(int32_t svc, const WCHAR *name, int32_t *id)
{
    pthread_mutex_lock(&lock);
    Item *it = item_named(svc, name); if (!it) RETURN(fail(ERR_IP_INVALID_PARAMETER));
    it->used = 0; *id = it->client;
    RETURN(ok());
}
API int Jet32SetEvent(EventCallback cb, void *param, uint32_t *cookie)
{
    if (!cb) return fail(ERR_ILLEGAL_POINTER);
    pthread_mutex_lock(&lock);
    sinks = grow(sinks, &nSinks, sizeof *sinks);
    Sink *k = &sinks[nSinks - 1]; k->used = 1; k->cookie = nextCookie++; k->cb = cb; k->param = param;
    *cookie = k->cookie; start_worker();
    RETURN(ok());
}
API int Jet32KillEvent(uint32_t cookie)
{
    pthread_mutex_lock(&lock);
    for (size_t i = 0; i < nSinks; i++) if (sinks[i].used && sinks[i].cookie == cookie) { sinks[i].used = 0; RETURN(ok()); }
    RETURN(fail(ERR_IP_INVALID_PARAMETER));
}

API int Jet32GetLongArrayFromVariant(VARIANT *v, int32_t *values, int32_t nSize)
{
    if (!v || !values || nSize < 1) return fail(ERR_ILLEGAL_POINTER);
    if (v->vt == 3) { values[0] = v->u.l; return ok(); }
    if (v->vt != 0x2003) return fail(ERR_NOT_SUPPORTED);
    for (int32_t i = 0; i < nSize && i < 3; i++) values[i] = ((const int32_t *)v->u.p)[i];
    return ok();
}
API int Jet32GetStringFromVariantEx2W(int32_t svc, VARIANT *v, WCHAR *text, int32_t nMaxLen)
{
    (void)svc; char s[64];
    if (!v || nMaxLen < 1) return fail(ERR_ILLEGAL_POINTER);
    switch (v->vt) {
    case 8: wcopy(text, (size_t)nMaxLen, (const WCHAR *)v->u.p); return ok();
    case 2: snprintf(s, sizeof s, "%d", v->u.b); break;
    case 3: snprintf(s, sizeof s, "%d", v->u.l); break;
    case 4: snprintf(s, sizeof s, "%g", v->u.f); break;
    case 5: snprintf(s, sizeof s, "%g", v->u.d); break;
    case 11: snprintf(s, sizeof s, "%d", v->u.b ? 1 : 0); break;
    case 16: snprintf(s, sizeof s, "%d", (int8_t)v->u.l); break;
    case 17: snprintf(s, sizeof s, "%u", (uint8_t)v->u.l); break;
    case 18: snprintf(s, sizeof s, "%u", (uint16_t)v->u.l); break;
    case 19: snprintf(s, sizeof s, "%u", (uint32_t)v->u.l); break;
    case 20: snprintf(s, sizeof s, "%lld", (long long)v->u.q); break;
    default: return fail(ERR_NOT_SUPPORTED);
    }
    wfromutf8(text, (size_t)nMaxLen, s);
    return ok();
}
