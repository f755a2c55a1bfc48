/*
 * Stand-in for the native STX virtual machine libraries JetStxVM.dll (013 JetStxVM.cs) and JetVM.dll
 * (016 JetStxExtVM.cs), and for the three kernel32 calls by which 016's JetVmNativeLoader loads JetVM.dll
 * (SetDllDirectory, LoadLibraryEx, GetProcAddress). Mono finds it through the <dllmap> lines that
 * StxVMNative.targets writes into the exe's .config. It is a device stand-in, not an STX interpreter:
 * it keeps the VM's state (controller id, initialised, running, inputs, outputs) in memory, and while
 * "running" its one built-in program ("IOMirror") reads the 16 inputs through the input callback and
 * writes each changed value to the matching output through the output callback. Start and stop are
 * reported through the notify, LED (LED 0 = RUN) and logger callbacks; at start the program reads the
 * clock registers 2911..2917 through the input callback and logs them.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

#define API __attribute__((visibility("default")))

enum { hwFLAG, hwINPUT, hwOUTPUT, hwBIT, hwINT, hwFLOAT, hwSTRING, hwVARIANT };
enum { CB_LOGGER = 0, CB_NOTIFY = 1, CB_INPUT = 2, CB_OUTPUT = 3, CB_LED = 8, CB_SLOTS = 16 };
enum { IO_COUNT = 16, IO_BASE = 101 };

typedef int (*NotifyProc)(int32_t nCode);
typedef int (*LoggerProc)(int32_t nCode, const char *msg);
typedef int (*IOProc)(int32_t nType, int32_t nAddr, int32_t nMask, int32_t *pValue);
typedef int (*LedProc)(uint8_t led, uint8_t mode, const char *msg);

/* STJetvmdllPara of JetStxVM.cs / JetStxExtVM.cs (sequential layout) */
typedef struct {
    int32_t nVersion;
    const char *szRootDir;
    const char *szHomeDir;
    int32_t nPcomPort;
    int32_t nDebugPort;
    uint32_t dwFlags, ulPrioInterpreter, ulPrioTimeBase, ulPrioSysIdle;
} InitPara;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static void *callbacks[CB_SLOTS];
static uint32_t controllerId;
static int initialised, running;
static volatile int stopRequested;
static pthread_t interpreter;
static int32_t inputs[IO_COUNT], outputs[IO_COUNT];
static const char programName[] = "IOMirror";

static void *callback(int slot)
{
    pthread_mutex_lock(&lock);
    void *cb = callbacks[slot];
    pthread_mutex_unlock(&lock);
    return cb;
}

static void log_msg(const char *msg)
{
    LoggerProc cb = (LoggerProc)callback(CB_LOGGER);
    if (cb) cb(0, msg);
}

static void report_state(int isRunning)
{
    NotifyProc notify = (NotifyProc)callback(CB_NOTIFY);
    LedProc led = (LedProc)callback(CB_LED);
    if (led) led(0, (uint8_t)isRunning, isRunning ? "RUN" : "STOP");
    if (notify) notify(isRunning);
    log_msg(isRunning ? "Interpreter started\n" : "Interpreter terminated\n");
}

static void read_clock(void)
{
    int32_t v[7];
    for (int i = 0; i < 7; i++) {
        v[i] = -1;   /* stays -1 when the register cannot be read */
        IOProc in = (IOProc)callback(CB_INPUT);
        if (in) in(hwINT, 2911 + i, -1, &v[i]);
    }
    char msg[128];
    snprintf(msg, sizeof msg, "Clock: %02d:%02d:%02d weekday %d, %02d.%02d.%02d\n", v[2], v[1], v[0], v[3], v[4], v[5], v[6]);
    log_msg(msg);
}

static void *run_program(void *arg)
{
    (void)arg;
    read_clock();
    while (!stopRequested) {
        for (int i = 0; i < IO_COUNT && !stopRequested; i++) {
            IOProc in = (IOProc)callback(CB_INPUT);
            int32_t value = inputs[i];
            if (in) in(hwINPUT, IO_BASE + i, 1, &value);
            inputs[i] = value != 0;
            if (inputs[i] != outputs[i]) {
                outputs[i] = inputs[i];
                IOProc out = (IOProc)callback(CB_OUTPUT);
                int32_t v = outputs[i];
                if (out) out(hwOUTPUT, IO_BASE + i, 1, &v);
            }
        }
        usleep(20000);
    }
    return NULL;
}

API int32_t SetControllerID(uint32_t id)
{
    controllerId = id;
    return 0;
}

API int InitSolnoliaVM(const InitPara *para)
{
    if (!para || initialised) return -1;
    initialised = 1;
    memset(inputs, 0, sizeof inputs);
    memset(outputs, 0, sizeof outputs);
    char msg[1024];
    snprintf(msg, sizeof msg, "VM (controller id %u) initialised: root %s, PCOM port %d, debug port %d\n",
             controllerId, para->szRootDir ? para->szRootDir : "", para->nPcomPort, para->nDebugPort);
    log_msg(msg);
    return 0;
}

API int StartInterpreter(void)
{
    if (!initialised) return -1;
    if (running) return 0;
    stopRequested = 0;
    if (pthread_create(&interpreter, NULL, run_program, NULL) != 0) return -2;
    running = 1;
    report_state(1);
    return 0;
}

API int TerminateInterpreter(void)
{
    if (!running) return 0;
    stopRequested = 1;
    if (!pthread_equal(pthread_self(), interpreter)) pthread_join(interpreter, NULL);
    running = 0;
    report_state(0);
    return 0;
}

API int InterpreterIsRunning(void) { return running; }

API int DeinitSolnoliaVM(void)
{
    if (!initialised) return -1;
    TerminateInterpreter();
    initialised = 0;
    return 0;
}

/* program name and state (bit 0 = running) */
API int GetProgramInfo(char *name, int32_t length, uint32_t *state)
{
    if (name && length > 0) snprintf(name, (size_t)length, "%s", initialised ? programName : "");
    if (state) *state = running ? 1u : 0u;
    return initialised ? 0 : -1;
}

API int SetCallback(uint32_t reason, void *proc)
{
    if (reason >= CB_SLOTS) return -1;
    pthread_mutex_lock(&lock);
    callbacks[reason] = proc;
    pthread_mutex_unlock(&lock);
    return 0;
}

/* ---- kernel32, as far as 016 JetVmNativeLoader uses it ---- */

API int32_t SetDllDirectory(const char *path) { (void)path; return 1; }

/* "JetVM.dll"/"JetStxVM.dll" (any directory) is this library; another path is opened as it is (UTF-16 name) */
API void *LoadLibraryEx(const uint16_t *file, void *hFile, uint32_t flags)
{
    (void)hFile; (void)flags;
    char path[1024];
    size_t n = 0;
    for (; file && file[n] && n < sizeof path - 1; n++) path[n] = file[n] < 0x80 ? (char)(file[n] == '\\' ? '/' : file[n]) : '_';
    path[n] = 0;
    const char *base = strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
    if (!strcasecmp(base, "JetVM.dll") || !strcasecmp(base, "JetStxVM.dll")) {
        Dl_info self;
        if (!dladdr((void *)&LoadLibraryEx, &self) || !self.dli_fname) return NULL;
        return dlopen(self.dli_fname, RTLD_NOW);
    }
    return dlopen(path, RTLD_NOW);
}

API void *GetProcAddress(void *module, const char *name) { return module && name ? dlsym(module, name) : NULL; }
