/*
 * Stand-in for SMARTKEY_DLL, the native driver of the SmartKey programming key (a device), written
 * from its callers in SmartKey_UI ManageSmartKey.cs; built as libSMARTKEY_DLL.so. It does no serial I/O:
 * the key is the folder $SMARTKEY_STANDIN_DIR (default: smartkey_standin/ beside this library),
 * holding key.cfg (type, pCO password, key password, password enable, firmware release, erased
 * files) and one sub-folder per kit. KEY_File_GetInfo gives FILE_TYPE 1 for a kit, 3 for a log (a
 * file named *.log, as the controller would leave one in the key) and 2 for any other file.
 * - A key whose password is enabled refuses every job with KEY_LOCKED until KEY_CheckPwd gets the
 *   right password; a wrong one is refused with BAD_KEY_PASSWORD.
 * - Calls return OK, or ERROR with the error code left for DLL_GetResult. Long jobs (kit upload,
 *   download, erase, memory erase, firmware upgrade) return STARTED; DLL_GetResult then answers
 *   BUSY with the progress (25 more per call) and the action, and at the end OK or ERROR.
 * - Memory: 2048 blocks of 16 KB, 2 bad blocks; kits use whole blocks per file.
 * - FIRMWARE_Upgrade takes an Intel HEX file; the digits of its name become the release (14 = 1.4).
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

enum { OK, STARTED, BUSY, ERROR };
enum { NOT_INITIALIZED = 1, CMD_EXECUTED_SUCCESSFULLY = 3, BAD_KEY_PASSWORD = 4, INVALID_PARAM = 7,
       SERIAL_PORT_NOT_AVAILABLE = 0x0C, FILE_NOT_OPEN = 0x10, BAD_FILE_TYPE = 0x11, KEY_MEMORY_FULL = 0x15,
       INVALID_PLAN_ADDRESS = 0x17, FILE_CREATION_ERROR = 0x1E, FILE_ALREADY_INLIST = 0x20, KEY_LOCKED = 0x21,
       TOO_MANY_FILES = 0x23, NO_FILE_ADDED = 0x26 };
enum { ACTION_WRITING_FILE = 4, ACTION_ERASING_FILE = 5, ACTION_READING_FILE = 6, ACTION_FLASH_WRITING = 10 };
#define BLOCK 16384
#define BLOCKS 2048
#define BAD_BLOCKS 2
#define MAX_FILES 64

#pragma pack(push, 1)
typedef struct { uint16_t type, pco_pwd, pwd, pwd_enable; } cfgdata;
typedef struct { uint16_t release, pwd_enable; uint8_t build_date[14]; uint32_t serial; uint16_t baud; } com_info;
typedef struct { int16_t type; int32_t length; char name[256]; } file_info;
typedef struct { char name[256]; uint16_t pco_type; uint8_t auto_kit, addr_restrict; uint16_t count, addr[33], model; } kit_info;
typedef struct { uint16_t maker, type, factory_bad, total_bad, empty; } mem_info;
typedef struct { uint8_t release[2]; uint16_t valid, invalid, erased; } fat_info;
typedef struct { uint16_t boot_vers, boot_dim, micro_type; } info_u;
#pragma pack(pop)

static char dir[4096];
static struct { unsigned type, pco_pwd, pwd, pwd_enable, release, erased; } cfg;
static int inited, unlocked, boot_mode, progress = 100, listed, next_entry;
static uint16_t last_ret, last_code, action;
static char kit_name[256], *kit_files[MAX_FILES], entries[MAX_FILES][256];
static int kit_count;

static uint16_t fail(uint16_t code) { last_ret = ERROR; last_code = code; progress = 100; return ERROR; }
static uint16_t ok(void) { last_ret = OK; last_code = 0; progress = 100; return OK; }
/* the job is done at once; polling reports its progress, then its result */
static uint16_t job(uint16_t act, uint16_t code)
{
    last_ret = code ? ERROR : OK; last_code = code ? code : CMD_EXECUTED_SUCCESSFULLY;
    action = act; progress = 0; return STARTED;
}

/* UTF-16 (the C# char* and BSTR strings) to UTF-8 */
static void utf8(const uint16_t *w, char *out, size_t n)
{
    size_t i = 0;
    for (; w && *w && i + 4 < n; w++) {
        unsigned c = *w;
        if (c < 0x80) out[i++] = c;
        else if (c < 0x800) { out[i++] = 0xC0 | c >> 6; out[i++] = 0x80 | (c & 63); }
        else { out[i++] = 0xE0 | c >> 12; out[i++] = 0x80 | (c >> 6 & 63); out[i++] = 0x80 | (c & 63); }
    }
    out[i] = 0;
}

static void path(char *out, const char *a, const char *b) { snprintf(out, 4096, "%s/%s", a, b); }

static void save_cfg(void)
{
    char p[4096]; FILE *f; path(p, dir, "key.cfg");
    if ((f = fopen(p, "w"))) {
        fprintf(f, "%u %u %u %u %u %u\n", cfg.type, cfg.pco_pwd, cfg.pwd, cfg.pwd_enable, cfg.release, cfg.erased);
        fclose(f);
    }
}

/* opens the key: finds its folder and loads its configuration */
static uint16_t open_key(const uint16_t *port)
{
    char p[4096]; FILE *f; Dl_info info;
    if (!port || !*port) return fail(SERIAL_PORT_NOT_AVAILABLE);
    if (getenv("SMARTKEY_STANDIN_DIR")) snprintf(dir, sizeof dir, "%s", getenv("SMARTKEY_STANDIN_DIR"));
    else if (dladdr((void *)open_key, &info) && strrchr(info.dli_fname, '/'))
        snprintf(dir, sizeof dir, "%.*s/smartkey_standin", (int)(strrchr(info.dli_fname, '/') - info.dli_fname), info.dli_fname);
    else snprintf(dir, sizeof dir, "smartkey_standin");
    mkdir(dir, 0777);
    cfg.type = 1; cfg.pco_pwd = 0; cfg.pwd = 0; cfg.pwd_enable = 0; cfg.release = 13; cfg.erased = 0;
    path(p, dir, "key.cfg");
    if ((f = fopen(p, "r"))) {
        if (fscanf(f, "%u %u %u %u %u %u", &cfg.type, &cfg.pco_pwd, &cfg.pwd, &cfg.pwd_enable, &cfg.release, &cfg.erased) != 6) cfg.release = 13;
        fclose(f);
    } else save_cfg();
    inited = 1; unlocked = !cfg.pwd_enable; boot_mode = 0; kit_count = 0; kit_name[0] = 0;
    return ok();
}

static uint16_t ready(void) { return !inited ? NOT_INITIALIZED : !unlocked ? KEY_LOCKED : 0; }

/* the key's entries (kits are folders), sorted; returns the count */
static int list(void)
{
    DIR *d = opendir(dir); struct dirent *e; int n = 0;
    while (d && (e = readdir(d)) && n < MAX_FILES)
        if (e->d_name[0] != '.' && strcmp(e->d_name, "key.cfg")) snprintf(entries[n++], 256, "%s", e->d_name);
    if (d) closedir(d);
    qsort(entries, n, 256, (int (*)(const void *, const void *))strcmp);
    return n;
}

/* bytes of a file or folder, and blocks used (rounded up per file) */
static long size(const char *p, long *blocks)
{
    struct stat st; DIR *d; struct dirent *e; char q[4096]; long total = 0;
    if (stat(p, &st)) return 0;
    if (!S_ISDIR(st.st_mode)) { *blocks += (st.st_size + BLOCK - 1) / BLOCK; return st.st_size; }
    if ((d = opendir(p))) {
        while ((e = readdir(d))) if (e->d_name[0] != '.') { path(q, p, e->d_name); total += size(q, blocks); }
        closedir(d);
    }
    return total;
}

static long used_blocks(void)
{
    long blocks = 0; char p[4096]; int i, n = list();
    for (i = 0; i < n; i++) { path(p, dir, entries[i]); size(p, &blocks); }
    return blocks;
}

static int copy_file(const char *from, const char *to)
{
    char buf[65536]; size_t n; FILE *in = fopen(from, "rb"), *out = in ? fopen(to, "wb") : NULL;
    if (!out) { if (in) fclose(in); return -1; }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, out);
    fclose(in); return fclose(out);
}

/* copies (a file or a folder's files) or removes (to == NULL); returns files handled, -1 on error */
static int copy_or_remove(const char *from, const char *to)
{
    struct stat st; DIR *d; struct dirent *e; char p[4096], q[4096]; int n = 0;
    if (stat(from, &st)) return -1;
    if (!S_ISDIR(st.st_mode)) return to ? (copy_file(from, to) ? -1 : 1) : (unlink(from) ? -1 : 1);
    if (to && mkdir(to, 0777) && access(to, W_OK)) return -1;
    if ((d = opendir(from))) {
        while ((e = readdir(d))) if (e->d_name[0] != '.') {
            path(p, from, e->d_name); path(q, to ? to : "", e->d_name);
            if (copy_or_remove(p, to ? q : NULL) < 0) { closedir(d); return -1; }
            n++;
        }
        closedir(d);
    }
    if (!to) rmdir(from);
    return n;
}

/* the entry named in a file_info, as a path in the key */
static int entry(const file_info *fi, char *p)
{
    char name[256];
    if (!fi) return 0;
    memcpy(name, fi->name, 255); name[255] = 0;
    if (!name[0] || strchr(name, '/') || !strcmp(name, ".") || !strcmp(name, "..") || !strcmp(name, "key.cfg")) return 0;
    path(p, dir, name);
    return access(p, F_OK) == 0;
}

static uint16_t download(const file_info *fi, const uint16_t *directory)
{
    char p[4096], to[4096], d[4096]; uint16_t r = ready();
    if (r) return fail(r);
    if (!entry(fi, p)) return fail(FILE_NOT_OPEN);
    utf8(directory, d, sizeof d);
    path(to, d, strrchr(p, '/') + 1);
    return job(ACTION_READING_FILE, copy_or_remove(p, to) < 0 ? FILE_CREATION_ERROR : 0);
}

static uint16_t erase(const file_info *fi)
{
    char p[4096]; int n; uint16_t r = ready();
    if (r) return fail(r);
    if (!entry(fi, p)) return fail(FILE_NOT_OPEN);
    if ((n = copy_or_remove(p, NULL)) > 0) { cfg.erased += n; save_cfg(); }
    return job(ACTION_ERASING_FILE, n < 0 ? FILE_CREATION_ERROR : 0);
}

uint16_t KEY_Init(const uint16_t *serial_port) { return open_key(serial_port); }

uint16_t KEY_GetComInfo(com_info *ci)
{
    if (!inited) return fail(NOT_INITIALIZED);
    memset(ci, 0, sizeof *ci);
    ci->release = cfg.release; ci->pwd_enable = cfg.pwd_enable; ci->serial = 1001; ci->baud = 3;
    memcpy(ci->build_date, "20080115120000", 14);
    return ok();
}

uint16_t KEY_CheckPwd(uint16_t pwd)
{
    if (!inited) return fail(NOT_INITIALIZED);
    if (cfg.pwd_enable && pwd != cfg.pwd) { unlocked = 0; return fail(BAD_KEY_PASSWORD); }
    unlocked = 1;
    return ok();
}

uint16_t KEY_GetCfgData(cfgdata *c)
{
    uint16_t r = ready();
    if (r) return fail(r);
    c->type = cfg.type; c->pco_pwd = cfg.pco_pwd; c->pwd = cfg.pwd; c->pwd_enable = cfg.pwd_enable;
    return ok();
}

uint16_t KEY_SetCfgData(const cfgdata *c)
{
    uint16_t r = ready();
    if (r) return fail(r);
    if (c->pwd > 9999 || c->pwd_enable > 1) return fail(INVALID_PARAM);
    cfg.type = c->type; cfg.pco_pwd = c->pco_pwd; cfg.pwd = c->pwd; cfg.pwd_enable = c->pwd_enable;
    save_cfg();
    return ok();
}

uint16_t KEY_GetMemInfo(mem_info *m)
{
    uint16_t r = ready();
    if (r) return fail(r);
    m->maker = 236; m->type = 117; m->factory_bad = BAD_BLOCKS; m->total_bad = BAD_BLOCKS;
    m->empty = BLOCKS - BAD_BLOCKS - used_blocks();
    return ok();
}

uint16_t KEY_GetFatInfo(fat_info *f)
{
    uint16_t r = ready();
    if (r) return fail(r);
    f->release[0] = '1'; f->release[1] = '2'; f->valid = list(); f->invalid = 0; f->erased = cfg.erased;
    return ok();
}

uint16_t KEY_File_GetInfo(uint16_t first_file, uint16_t *end_of_list, file_info *fi)
{
    char p[4096]; long blocks = 0; struct stat st; size_t n; uint16_t r = ready();
    *end_of_list = 1;
    if (r) return fail(r);
    if (first_file) { listed = list(); next_entry = 0; }
    memset(fi, 0, sizeof *fi);
    if (next_entry >= listed) return ok();
    path(p, dir, entries[next_entry]);
    n = strlen(entries[next_entry]);
    fi->type = stat(p, &st) == 0 && S_ISDIR(st.st_mode) ? 1 : n > 4 && !strcmp(entries[next_entry] + n - 4, ".log") ? 3 : 2;
    fi->length = size(p, &blocks);
    snprintf(fi->name, sizeof fi->name, "%s", entries[next_entry++]);
    *end_of_list = 0;
    return ok();
}

uint16_t KIT_Build_SetProperties(const kit_info *k)
{
    char name[256]; int i; uint16_t r = ready();
    if (r) return fail(r);
    memcpy(name, k->name, 255); name[255] = 0;
    if (!name[0] || strchr(name, '/') || name[0] == '.' || !strcmp(name, "key.cfg")) return fail(INVALID_PARAM);
    if (k->count > 33) return fail(INVALID_PLAN_ADDRESS);
    for (i = 0; i < k->count; i++) if (k->addr[i] > 31) return fail(INVALID_PLAN_ADDRESS);
    for (i = 0; i < kit_count; i++) free(kit_files[i]);
    kit_count = 0;
    strcpy(kit_name, name);
    return ok();
}

uint16_t KIT_Build_AddFile(const uint16_t *file_path)
{
    char p[4096]; int i; FILE *f; uint16_t r = ready();
    if (r) return fail(r);
    if (!kit_name[0]) return fail(INVALID_PARAM);
    utf8(file_path, p, sizeof p);
    if (!(f = fopen(p, "rb"))) return fail(FILE_NOT_OPEN);
    fclose(f);
    for (i = 0; i < kit_count; i++) if (!strcmp(kit_files[i], p)) return fail(FILE_ALREADY_INLIST);
    if (kit_count == MAX_FILES) return fail(TOO_MANY_FILES);
    kit_files[kit_count++] = strdup(p);
    return ok();
}

uint16_t KIT_Build_Upload(void)
{
    char p[4096], q[4096]; long blocks = 0, old = 0; int i; uint16_t r = ready();
    if (r) return fail(r);
    if (!kit_name[0] || !kit_count) return fail(NO_FILE_ADDED);
    for (i = 0; i < kit_count; i++) size(kit_files[i], &blocks);
    path(p, dir, kit_name);
    size(p, &old);
    if (blocks > BLOCKS - BAD_BLOCKS - used_blocks() + old) return job(ACTION_WRITING_FILE, KEY_MEMORY_FULL);
    if (old) copy_or_remove(p, NULL);
    if (mkdir(p, 0777)) return job(ACTION_WRITING_FILE, FILE_CREATION_ERROR);
    for (i = 0; i < kit_count; i++) {
        path(q, p, strrchr(kit_files[i], '/') ? strrchr(kit_files[i], '/') + 1 : kit_files[i]);
        if (copy_file(kit_files[i], q)) return job(ACTION_WRITING_FILE, FILE_CREATION_ERROR);
    }
    return job(ACTION_WRITING_FILE, 0);
}

uint16_t KIT_Download(const file_info *fi, const uint16_t *directory_path) { return download(fi, directory_path); }
uint16_t KEY_File_Download(const file_info *fi, const uint16_t *directory_path) { return download(fi, directory_path); }
uint16_t LGS_Download(const file_info *fi, const uint16_t *directory_path) { return download(fi, directory_path); }
uint16_t KIT_Erase(const file_info *fi) { return erase(fi); }
uint16_t KEY_File_Erase(uint16_t erase_type, const file_info *fi) { return erase(fi); }

uint16_t KEY_Erase(uint8_t blocks_type)
{
    char p[4096]; int i, n, files; uint16_t r = ready();
    if (r) return fail(r);
    for (i = 0, n = list(); i < n; i++) {
        path(p, dir, entries[i]);
        if ((files = copy_or_remove(p, NULL)) > 0) cfg.erased += files;
    }
    save_cfg();
    return job(ACTION_ERASING_FILE, 0);
}

uint16_t KEY_Stop(uint16_t force) { return ok(); }

uint16_t FIRMWARE_Init(const uint16_t *serial_port, info_u *info)
{
    uint16_t r = open_key(serial_port);
    if (r) return r;
    info->boot_vers = 10; info->boot_dim = 8; info->micro_type = 1;
    boot_mode = 1;
    return ok();
}

uint16_t FIRMWARE_Upgrade(const uint16_t *path_file_hex)
{
    char p[4096], line[600], *name, *c; unsigned release = 0; FILE *f; int records = 0, good = 1;
    if (!boot_mode) return fail(NOT_INITIALIZED);
    utf8(path_file_hex, p, sizeof p);
    if (!(f = fopen(p, "r"))) return fail(FILE_NOT_OPEN);
    while (fgets(line, sizeof line, f)) if (line[0] != '\r' && line[0] != '\n') { records++; good &= line[0] == ':'; }
    fclose(f);
    if (!records || !good) return fail(BAD_FILE_TYPE);
    name = strrchr(p, '/') ? strrchr(p, '/') + 1 : p;
    for (c = name; *c; c++) if (*c >= '0' && *c <= '9') release = release * 10 + (*c - '0');
    if (release) { cfg.release = release; save_cfg(); }
    boot_mode = 0;
    return job(ACTION_FLASH_WRITING, 0);
}

uint16_t DLL_GetVersion(void) { return 13; }

uint16_t DLL_GetResult(uint16_t *result_code, uint16_t *progress_global, uint16_t *act)
{
    *act = action;
    if (progress < 100) {
        progress += 25;
        *progress_global = progress; *result_code = 0;
        return BUSY;
    }
    *progress_global = 100; *result_code = last_code;
    return last_ret;
}
