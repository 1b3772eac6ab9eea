/* Stand-in for PcoLoad.dll, the controller driver that  driver_pco_middlelevel.Driver
   imports; written from the project's callers. It simulates a controller in memory: no port
   is opened and no device is reached, whatever port name the caller gives.
   - A 64 KiB memory image read and written by (address, length 1/8/16/32 bits, bit position),
     little-endian, and a second image for the alarm status.
   - Connect / disconnect. The password is PCOSIM_PASSWORD (default 0); a wrong one is refused.
   - Every call runs at once and returns 0 (done) or 3 (failed); Get_ServiceStatus then gives
     the result code (IDriver.DLL_RET_VALUES), progress 100 and the service id.
   - A timer thread (Set_SampleTime, default 1 s) that runs only while something is started
     (so that Mono can exit): while sampling runs it copies the image for
     Get_SampledVariable and calls the sampling callback; while events are armed and the
     debug-event condition holds, it copies the image for Get_EventVariable, disarms and calls
     the debug-event callback; while virtualization runs it plays the stimulus files as the
     stimulus editor writes them (a header line FILE TYPE=ST0;...;SAMPLE RATE=s;CYCLIC FLAG=0/1;
     ...;VAR TYPE=..., a blank line, one value a line), each value for the sample rate's seconds,
     the last one held unless cyclic; a value is read as the Watch's stimulus dialog reads it,
     its dot dropped, so an Analog 12.5 is 125 tenths.
   - Writing a variable non-zero latches its alarm status on (only alarm variables' status is
     read) until Set_Alarm_Status, the program's reset, clears it.
   - Files live in a folder of the stand-in, PCOSIM_DIR or pcosim/ beside this library: uploads
     go to app/, Download copies boot/, bios/, app/, nor/ or logs/ (DATAMEMORY writes the image
     as FILE_DEV.dev, the name DownloadControl renames), the NAND calls use nand/.
   - GetInfo fills the BIOS/boot fields, IsAvailable answers "not signed", no modems. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>
#include "bstr.h"

typedef unsigned short u16;
typedef void (*callback)(void);
enum { R_OFFLINE = 4, R_NOPCO = 5, R_WRONGPWD = 7, R_UNKNOWN = 11, R_FILE = 24 };

static uint8_t mem[65536], alm[65536], smp[65536], evt[65536];
static int conn, sampling, events, virt, ticking, period = 1000, lanaddr, nfiles, nnand, inand;
static u16 res, svc;
static callback sample_cb, event_cb;
static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
static struct { int kind, a, l, b, a2, b2, sign, cmp; int64_t c1, c2, last; } cond; /* kind: 1 const, 2 var-var, 3 changed */
static struct { int a, l, b, n, rate, cyclic; long ms; int32_t *v; } stim[16];
static char files[64][1024];
static struct dirent **nand;

static u16 end(int s, int r) { svc = s; res = r; return r ? 3 : 0; }
static u16 chk(int s, int l) { return end(s, !conn ? R_OFFLINE : l != 1 && l != 8 && l != 16 && l != 32 ? R_UNKNOWN : 0); }

static uint32_t rd(const uint8_t *m, int a, int l, int b)
{
    uint32_t v = 0;
    if (l == 1) return (m[(a + b / 8) & 0xFFFF] >> (b % 8)) & 1;
    for (int i = 0; i < l / 8; i++) v |= (uint32_t)m[(a + i) & 0xFFFF] << (8 * i);
    return v;
}
static void wr(uint8_t *m, int a, int l, int b, uint32_t v)
{
    uint8_t *p = &m[(a + b / 8) & 0xFFFF];
    if (l == 1) { *p = (*p & ~(1 << (b % 8))) | ((v & 1) << (b % 8)); return; }
    for (int i = 0; i < l / 8; i++) m[(a + i) & 0xFFFF] = v >> (8 * i);
}
static u16 get(const uint8_t *m, int s, int a, int l, int b, uint32_t *v)
{
    u16 r = chk(s, l);
    pthread_mutex_lock(&mx); *v = r ? 0 : rd(m, a, l, b); pthread_mutex_unlock(&mx);
    return r;
}
static u16 set(uint8_t *m, int s, int a, int l, int b, uint32_t v)
{
    u16 r = chk(s, l);
    pthread_mutex_lock(&mx); if (!r) { wr(m, a, l, b, v); if (m == mem && v) wr(alm, a, l, b, 1); } pthread_mutex_unlock(&mx);
    return r;
}

static int64_t sx(int64_t v) { int l = cond.l; return cond.sign != 2 || l == 1 ? v : l == 8 ? (int8_t)v : l == 16 ? (int16_t)v : (int32_t)v; }
static int hit(void)
{
    int64_t x = sx(rd(mem, cond.a, cond.l, cond.b)), y = cond.kind == 2 ? sx(rd(mem, cond.a2, cond.l, cond.b2)) : sx(cond.c1), z = sx(cond.c2);
    if (cond.kind == 3) { int c = x != cond.last; cond.last = x; return c; }
    switch (cond.cmp) { /* the codes of LogicPCO VarManager.GetComparisonCode */
    case 1: return x == y; case 2: return x != y; case 3: return x > y; case 4: return x >= y;
    case 5: return x < y; case 6: return x <= y; case 7: return x >= y && x <= z; case 8: return x < y || x > z;
    }
    return 0;
}
static void *tick(void *arg) /* runs while anything is started, so that Mono can exit */
{
    for (;;) {
        callback s = NULL, e = NULL;
        usleep(period * 1000);
        pthread_mutex_lock(&mx);
        if (!conn || !(sampling || events || virt)) { ticking = 0; pthread_mutex_unlock(&mx); return NULL; }
        for (int i = 0; virt && i < 16; i++)
            if (stim[i].n) {
                long k = stim[i].ms / (stim[i].rate * 1000L);
                wr(mem, stim[i].a, stim[i].l, stim[i].b, stim[i].v[stim[i].cyclic ? k % stim[i].n : k < stim[i].n ? k : stim[i].n - 1]);
                stim[i].ms += period;
            }
        if (sampling && sample_cb) { memcpy(smp, mem, sizeof mem); s = sample_cb; }
        if (events && cond.kind && event_cb && hit()) { memcpy(evt, mem, sizeof mem); events = 0; e = event_cb; }
        pthread_mutex_unlock(&mx);
        if (s) s();
        if (e) e();
    }
    return NULL;
}
static u16 control(int *flag, int s, uint8_t status)
{
    pthread_t t;
    if (!conn) return end(s, R_OFFLINE);
    pthread_mutex_lock(&mx);
    *flag = status == 1;   /* 1 start, 2 stop, 3 reset */
    if (*flag && !ticking && !pthread_create(&t, NULL, tick, NULL)) ticking = 1, pthread_detach(t);
    pthread_mutex_unlock(&mx);
    return end(s, 0);
}

/* files */
static char *dir(const char *sub, char *out)
{
    static char base[1024];
    if (!*base) {
        Dl_info di; char *s;
        if (getenv("PCOSIM_DIR")) snprintf(base, sizeof base, "%s", getenv("PCOSIM_DIR"));
        else if (dladdr((void *)dir, &di) && (s = strrchr(strcpy(base, di.dli_fname), '/'))) strcpy(s + 1, "pcosim");
        else strcpy(base, "pcosim");
        mkdir(base, 0755);
    }
    snprintf(out, 1024, "%s/%s", base, sub);
    mkdir(out, 0755);
    return out;
}
static int cp(const char *src, const char *dst)
{
    char buf[65536]; size_t n;
    FILE *i = fopen(src, "rb"), *o = i ? fopen(dst, "wb") : NULL;
    while (o && (n = fread(buf, 1, sizeof buf, i)) > 0) fwrite(buf, 1, n, o);
    if (i) fclose(i);
    if (o) fclose(o);
    return o != NULL;
}
static int each(const char *d, const char *copyto) /* copies (or else deletes) every file of d */
{
    char a[2048], b[2048]; struct dirent *e; DIR *dd = opendir(d); int ok = 1;
    while (dd && (e = readdir(dd)))
        if (e->d_name[0] != '.') {
            snprintf(a, sizeof a, "%s/%s", d, e->d_name);
            snprintf(b, sizeof b, "%s/%s", copyto ? copyto : "", e->d_name);
            ok &= copyto ? cp(a, b) : !unlink(a);
        }
    if (dd) closedir(dd);
    return ok;
}
static char *cname(const char *s, char *out) /* the callers pass names without a terminating zero */
{
    int n = 0;
    while (n < 255 && s[n] > 0x1f && s[n] < 0x7f) out[n] = s[n], n++;
    out[n] = 0;
    return out;
}
static int visible(const struct dirent *e) { return e->d_name[0] != '.'; }

/* connection and info */
u16 Raw_Get_Driver_Version(u16 *v) { *v = 10; return 0; }
u16 Raw_Connect_Device(const uint16_t *port, const int16_t *pwd, u16 size, u16 count, uint32_t lan, uint32_t baud, uint8_t longSpace)
{
    const char *want = getenv("PCOSIM_PASSWORD");
    if ((u16)(size == 2 ? *pwd : 0) != (u16)(want ? atoi(want) : 0)) return end(1, R_WRONGPWD);
    conn = 1; lanaddr = lan;
    return end(1, 0);
}
u16 Raw_Disconnect_Device(uint32_t lan, int force) { conn = sampling = events = virt = 0; return end(2, 0); }
u16 Raw_Get_ServiceStatus(u16 *result, u16 *progress, u16 *id) { *result = res; *progress = 100; *id = svc; return 0; }
u16 Raw_Stop_Service(void) { return 0; }
void Raw_Offline_Callback(callback f) { } /* the simulated line never drops */
u16 Raw_Is_Function_Available(u16 id, u16 prot, u16 *available) { *available = conn && id != 601; return 0; }
u16 PCOS_IsAvailable(u16 code, u16 *available) { *available = code != 1; return end(3, conn ? 0 : R_OFFLINE); } /* 1: signed */
u16 PCOS_GetAddress(uint8_t *a) { *a = lanaddr; return end(3, conn ? 0 : R_OFFLINE); }
#pragma pack(push, 1)
typedef struct { char biosv[16], biosd[16], bootv[16], bootd[16]; u16 type; uint32_t model, ram, flash, ext, bootfrom; } info_t;
#pragma pack(pop)
u16 PCOS_GetInfo(info_t *i)
{
    if (!conn) return end(3, R_OFFLINE);
    memset(i, 0, sizeof *i);
    strcpy(i->biosv, "6.27"); strcpy(i->biosd, "2010/01/01"); strcpy(i->bootv, "4.05"); strcpy(i->bootd, "2009/01/01");
    i->model = 1; i->ram = 1024 * 1024; i->flash = 2048 * 1024;
    return end(3, 0);
}
u16 PCOS_Get_ListModem(u16 first, u16 *last, char *name) { *last = 1; name[0] = 0; return 0; }
u16 PCOS_Remoto_Init(u16 pwd, u16 addr, uint8_t *modem, uint8_t *dial) { return end(1, R_NOPCO); } /* no modems */
u16 Raw_USB_LogConvert(const uint16_t *path) { return end(700, R_UNKNOWN); } /* not simulated */

/* variables, alarms, application */
u16 Raw_Get_Variable(int a, uint8_t l, uint8_t b, uint8_t d, uint32_t *v) { return get(mem, 100, a, l, b, v); }
u16 Raw_Set_Variable(int a, uint8_t l, uint8_t b, uint8_t d, uint32_t v) { return set(mem, 101, a, l, b, v); }
u16 Raw_Get_Alarm_Status(int a, uint8_t l, uint8_t b, uint32_t *v) { return get(alm, 103, a, l, b, v); }
u16 Raw_Set_Alarm_Status(int a, uint8_t l, uint8_t b, uint32_t v) { return set(alm, 104, a, l, b, v); }
u16 Raw_Restart_Application(void) { return end(400, conn ? 0 : R_OFFLINE); }
u16 Raw_Step_Application(void) { return end(400, conn ? 0 : R_OFFLINE); }

/* sampling and events */
u16 Raw_Set_SampleTime(int ms) { if (ms >= 10) period = ms; return end(102, ms >= 10 ? 0 : R_UNKNOWN); }
u16 Raw_Sampled_Variable_Callback(callback f) { sample_cb = f; return 0; }
u16 Raw_Set_Sampled_Variable(int a, uint8_t l, uint8_t b, uint8_t d, int enabled) { return chk(102, l); }
u16 Raw_Sampled_Variable_Control(uint8_t status) { return control(&sampling, 102, status); }
u16 Raw_Get_SampledVariable(int a, uint8_t l, uint8_t b, uint8_t d, uint32_t *v) { return get(smp, 102, a, l, b, v); }
u16 Raw_DebugEvent_Callback(callback f) { event_cb = f; return 0; }
u16 Raw_Set_Event_Variable(int a, uint8_t l, uint8_t b, uint8_t type, uint8_t d, uint8_t sign, int enable) { return chk(400, l); }
u16 Raw_Event_Variable_Control(uint8_t status) { return control(&events, 400, status); }
u16 Raw_Get_EventVariable(int a, uint8_t l, uint8_t b, uint8_t d, uint32_t *v) { return get(evt, 400, a, l, b, v); }
static u16 condition(int kind, int a, int l, int b, int a2, int b2, int sign, int cmp, uint32_t c1, uint32_t c2)
{
    u16 r = chk(400, l);
    pthread_mutex_lock(&mx);
    if (!r) { cond.kind = kind; cond.a = a; cond.l = l; cond.b = b; cond.a2 = a2; cond.b2 = b2; cond.sign = sign; cond.cmp = cmp; cond.c1 = c1; cond.c2 = c2; cond.last = sx(rd(mem, a, l, b)); }
    pthread_mutex_unlock(&mx);
    return r;
}
u16 Raw_Set_DebugEvent_VarConst(int a, uint8_t l, uint8_t b, uint8_t type, uint8_t d, uint8_t sign, uint32_t c1, uint32_t c2, uint8_t cmp) { return condition(1, a, l, b, 0, 0, sign, cmp, c1, c2); }
u16 Raw_Set_DebugEvent_VarVar(int a, uint8_t b, int a2, uint8_t b2, uint8_t l, uint8_t type, uint8_t d, uint8_t sign, uint8_t cmp) { return condition(2, a, l, b, a2, b2, sign, cmp, 0, 0); }
u16 Raw_Set_DebugEvent_VarChanged(int a, uint8_t l, uint8_t b, uint8_t type, uint8_t d, uint8_t sign) { return condition(3, a, l, b, 0, 0, sign, 0, 0, 0); }

/* virtualization */
static int slot(int a, int b)
{
    int f = -1;
    for (int i = 0; i < 16; i++) { if (stim[i].n && stim[i].a == a && stim[i].b == b) return i; if (!stim[i].n && f < 0) f = i; }
    return f;
}
u16 Raw_Set_Virtualization(int a, uint8_t l, uint8_t b, uint8_t d, int enable)
{
    u16 r = chk(200, l); int i;
    pthread_mutex_lock(&mx); if (!r && (i = slot(a, b)) >= 0) stim[i].n = 0; pthread_mutex_unlock(&mx);
    return r;
}
u16 Raw_Virtualized_Variable_Control(uint8_t status)
{
    if (status == 3) { pthread_mutex_lock(&mx); for (int i = 0; i < 16; i++) free(stim[i].v); memset(stim, 0, sizeof stim); pthread_mutex_unlock(&mx); }
    return control(&virt, 200, status);
}
u16 Raw_Set_Variable_Stimulus(int a, uint8_t l, uint8_t b, uint8_t d, const uint16_t *file)
{
    char p[1024], h[1024] = "", t[32], *s, *q; FILE *f; int i, n = 0, rate, cyclic; int32_t *v = NULL;
    if (chk(201, l)) return 3;
    if (!(f = fopen(bstr(file, p, sizeof p), "r"))) return end(201, R_FILE);
    fgets(h, sizeof h, f); /* FILE TYPE=ST0;VAR NAME=;SAMPLE RATE=2;CYCLIC FLAG=0;NUM VAL=5;VAR TYPE=Integer */
    rate = (s = strstr(h, "SAMPLE RATE=")) && atoi(s + 12) > 0 ? atoi(s + 12) : 1;
    cyclic = (s = strstr(h, "CYCLIC FLAG=")) && atoi(s + 12);
    while (fscanf(f, "%31s", t) == 1 && (n % 256 || (v = realloc(v, (n + 256) * sizeof *v)))) {
        for (s = q = t; *s; s++) if (*s != '.') *q++ = *s;
        *q = 0;
        v[n++] = strtol(t, NULL, 10);
    }
    fclose(f);
    pthread_mutex_lock(&mx);
    if ((i = slot(a, b)) >= 0 && n) { free(stim[i].v); stim[i].a = a; stim[i].l = l; stim[i].b = b; stim[i].rate = rate; stim[i].cyclic = cyclic; stim[i].ms = 0; stim[i].v = v; stim[i].n = n; v = NULL; }
    pthread_mutex_unlock(&mx);
    free(v);
    return end(201, i >= 0 && n ? 0 : R_FILE);
}

/* upload, download, logs */
u16 Raw_AddFile(uint8_t cleanList, const uint16_t *path, u16 type)
{
    if (cleanList) nfiles = 0;
    if (nfiles < 64) bstr(path, files[nfiles++], 1024);
    return end(612, conn ? 0 : R_OFFLINE);
}
u16 Raw_Upload(void)
{
    char d[1024], dst[2048]; int ok = 1;
    if (!conn) return end(612, R_OFFLINE);
    for (int i = 0; i < nfiles; i++) {
        const char *s = strrchr(files[i], '/');
        snprintf(dst, sizeof dst, "%s/%s", dir("app", d), s ? s + 1 : files[i]);
        ok &= cp(files[i], dst);
    }
    return end(612, ok ? 0 : R_FILE);
}
u16 Raw_Download(const uint16_t *path, u16 type)
{
    static const char *from[] = { "boot", "bios", "app", NULL, "nor", "logs" }; /* IDriver.DLL_TYPE_OF_DOWNLOAD */
    char to[1024], d[1024], f[2048]; FILE *o; int ok;
    if (!conn) return end(622, R_OFFLINE);
    if (type > 5) return end(622, R_UNKNOWN);
    bstr(path, to, sizeof to);
    mkdir(to, 0755);
    if (from[type]) ok = each(dir(from[type], d), to);
    else if ((ok = (o = fopen((snprintf(f, sizeof f, "%s/FILE_DEV.dev", to), f), "wb")) != NULL)) fwrite(mem, 1, sizeof mem, o), fclose(o);
    return end(622, ok ? 0 : R_FILE);
}
u16 PCOS_Erase_Logs(void) { char d[1024]; return end(625, !conn ? R_OFFLINE : each(dir("logs", d), NULL) ? 0 : R_FILE); }
u16 PCOS_Verify_File(const uint16_t *path, u16 type) { char p[1024]; return end(0, access(bstr(path, p, sizeof p), R_OK) ? R_FILE : 0); }

/* NAND */
u16 Raw_Nand_Upload(const uint16_t *path, const char *name, u16 type)
{
    char p[1024], d[1024], n[256], dst[2048];
    if (!conn) return end(616, R_OFFLINE);
    snprintf(dst, sizeof dst, "%s/%s", dir("nand", d), cname(name, n));
    return end(616, cp(bstr(path, p, sizeof p), dst) ? 0 : R_FILE);
}
u16 Raw_Nand_GetFileCount(u16 *count)
{
    char d[1024]; struct dirent **list; int n;
    if (!conn) return *count = 0, end(626, R_OFFLINE);
    n = scandir(dir("nand", d), &list, visible, alphasort);
    for (int i = 0; i < n; i++) free(list[i]);
    if (n > 0) free(list);
    *count = n > 0 ? n : 0;
    return end(626, 0);
}
u16 Raw_Nand_GetFileName(u16 first, u16 *last, char *name) /* first = 1 restarts; *last = 1 when no name is left */
{
    char d[1024];
    if (!conn) return *last = 1, end(626, R_OFFLINE);
    if (first) {
        while (nnand > 0) free(nand[--nnand]);
        free(nand); nand = NULL; inand = 0;
        nnand = scandir(dir("nand", d), &nand, visible, alphasort);
        if (nnand < 0) nnand = 0;
    }
    *last = inand >= nnand;
    strcpy(name, *last ? "" : nand[inand++]->d_name);
    return end(626, 0);
}
u16 Raw_Nand_EraseFile(const char *name)
{
    char d[1024], n[256], f[2048];
    if (!conn) return end(616, R_OFFLINE);
    snprintf(f, sizeof f, "%s/%s", dir("nand", d), cname(name, n));
    return end(616, unlink(f) ? R_FILE : 0);
}
u16 Raw_Nand_Download(const char *name, const uint16_t *path)
{
    char d[1024], n[256], p[1024], src[2048], dst[2048];
    if (!conn) return end(626, R_OFFLINE);
    snprintf(src, sizeof src, "%s/%s", dir("nand", d), cname(name, n));
    snprintf(dst, sizeof dst, "%s/%s", bstr(path, p, sizeof p), n);
    return end(626, cp(src, dst) ? 0 : R_FILE);
}
u16 PCOS_Nand_Erase(u16 blocks) { char d[1024]; return end(616, !conn ? R_OFFLINE : each(dir("nand", d), NULL) ? 0 : R_FILE); }
