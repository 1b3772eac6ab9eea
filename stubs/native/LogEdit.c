/* Stand-in for LogEdit.dll, the editor of a controller's log configuration (.lct), used by
   logEditor_middlelevel.LogEditorDllWrapper; written from the project's callers. The .lct
   has the stand-in's own plain text format:
     LCT <flash size> <application name>
     LOG <type 1 event, 2 frequency> <records> <sample time> <total time> <stop event> <log name>
     E <event code>        (events of the log above)
     V <variable code>     (variables of the log above)
   A flash size of 0 makes LCT_Open fail with result 21 (FLASH_SIZE_REQUIRED) until LCT_SetProp.
   Calls return 0 or 1 (error); Get_Result gives the last result code. */
#include <stdio.h>
#include <string.h>
#include "bstr.h"
typedef unsigned short u16;
typedef struct { char name[41]; u16 type, nrec, stop, ne, nv, ev[64], var[256]; uint32_t st, tt; } log_t;
static log_t logs[32], cur;
static int nlogs, at, open;
static u16 flash, result;
static char path[1024], app[41];

static u16 err(u16 r) { result = r; return r ? 1 : 0; }
static u16 pct(const log_t *l) /* the log's share of the flash (MB) in percent, sized as the editor sizes it: 64 KB blocks, at least two */
{
    int bytes = (l->type == 1 ? 18 : 10) + 4 * (l->nv ? l->nv : 1), records = l->type == 1 ? l->nrec : l->st ? l->tt / l->st : 1;
    int blocks = records / (65524 / bytes) + 1;
    return flash ? (blocks < 2 ? 2 : blocks) * 64 * 100 / (flash * 1024 - 128) : 0;
}
static log_t *find(const char *name) { for (int i = 0; i < nlogs; i++) if (!strcmp(logs[i].name, name)) return &logs[i]; return NULL; }
static u16 edit(u16 *list, u16 *count, int max, u16 op, u16 code) /* op 1 add, 2 remove */
{
    int i = 0;
    while (i < *count && list[i] != code) i++;
    if (op == 1 && i == *count && *count < max) list[(*count)++] = code;
    else if (op == 2 && i < *count) memmove(&list[i], &list[i + 1], (--*count - i) * sizeof *list);
    else if (op != 1 || i == *count) return 1;
    return 0;
}

u16 Get_Result(u16 *code) { *code = result; return 0; }
u16 LCT_New(const uint16_t *file, u16 size, const char *name)
{
    bstr(file, path, sizeof path);
    snprintf(app, sizeof app, "%s", name);
    flash = size; nlogs = 0; open = 1;
    return err(0);
}
u16 LCT_Open(const uint16_t *file, const char *name)
{
    char line[256]; log_t *l = NULL;
    FILE *f = fopen(bstr(file, path, sizeof path), "r");
    nlogs = open = 0;
    snprintf(app, sizeof app, "%s", name);
    if (!f || !fgets(line, sizeof line, f) || sscanf(line, "LCT %hu %40[^\r\n]", &flash, app) < 1) { if (f) fclose(f); return err(1); }
    while (fgets(line, sizeof line, f)) {
        if (!strncmp(line, "LOG ", 4) && nlogs < 32) {
            l = memset(&logs[nlogs++], 0, sizeof *l);
            sscanf(line, "LOG %hu %hu %u %u %hu %40[^\r\n]", &l->type, &l->nrec, &l->st, &l->tt, &l->stop, l->name);
        }
        else if (l && line[0] == 'E' && l->ne < 64) sscanf(line, "E %hu", &l->ev[l->ne++]);
        else if (l && line[0] == 'V' && l->nv < 256) sscanf(line, "V %hu", &l->var[l->nv++]);
    }
    fclose(f);
    open = 1;
    return err(flash ? 0 : 21);
}
u16 LCT_SetProp(u16 size) { flash = size; return err(open && size ? 0 : 1); }
u16 LCT_GetInfo(u16 *size, u16 *nevent, u16 *nfreq, u16 *used, char *name)
{
    *size = flash; *nevent = *nfreq = *used = 0;
    for (int i = 0; i < nlogs; i++) { ++*(logs[i].type == 1 ? nevent : nfreq); *used += pct(&logs[i]); }
    strcpy(name, app);
    return err(open ? 0 : 1);
}
u16 LCT_Save(u16 mode, const uint16_t *file) /* mode 2 (SAVEAS_MODE) saves under the new name */
{
    FILE *f;
    if (mode == 2) bstr(file, path, sizeof path);
    if (!open || !(f = fopen(path, "w"))) return err(1);
    fprintf(f, "LCT %u %s\n", flash, app);
    for (int i = 0; i < nlogs; i++) {
        log_t *l = &logs[i];
        fprintf(f, "LOG %u %u %u %u %u %s\n", l->type, l->nrec, l->st, l->tt, l->stop, l->name);
        for (int j = 0; j < l->ne; j++) fprintf(f, "E %u\n", l->ev[j]);
        for (int j = 0; j < l->nv; j++) fprintf(f, "V %u\n", l->var[j]);
    }
    fclose(f);
    return err(0);
}
u16 LCT_Close(void) { open = nlogs = 0; return err(0); }

#pragma pack(push, 1)
typedef struct { u16 type; char name[40]; u16 used, nrec, nevent, nvar; uint32_t st, tt; u16 fnvar, stop; } info_t; /* log_info_struct */
#pragma pack(pop)
u16 Log_GetLog(u16 first, u16 *last, info_t *i) /* the last log comes with *last = 1 */
{
    log_t *l;
    if (first) at = 0;
    *last = 1;
    if (at >= nlogs) return err(1);
    l = &logs[at++];
    *last = at >= nlogs;
    memset(i, 0, sizeof *i);
    memcpy(i->name, l->name, 40);
    i->type = l->type; i->used = pct(l); i->nrec = l->nrec; i->nevent = l->ne; i->nvar = i->fnvar = l->nv;
    i->st = l->st; i->tt = l->tt; i->stop = l->stop;
    return err(0);
}
static u16 walk(const char *name, int vars, u16 first, u16 *last, u16 *code) /* the last code comes with *last = 1 */
{
    static int k;
    log_t *l = find(name);
    *last = 1; *code = 0;
    if (!l) return err(1);
    if (first) k = 0;
    if (k < (vars ? l->nv : l->ne)) { *code = (vars ? l->var : l->ev)[k++]; *last = k >= (vars ? l->nv : l->ne); }
    return err(0);
}
u16 Log_GetEvent(const char *name, u16 first, u16 *last, u16 *code) { return walk(name, 0, first, last, code); }
u16 Log_GetVariable(const char *name, u16 first, u16 *last, u16 *code) { return walk(name, 1, first, last, code); }

u16 Log_Edit_New(const char *name, u16 type) /* the log is added to the table by Log_Edit_Save */
{
    if (!open || find(name) || (type != 1 && type != 2)) return err(1);
    memset(&cur, 0, sizeof cur);
    snprintf(cur.name, sizeof cur.name, "%s", name);
    cur.type = type;
    return err(0);
}
u16 Log_Edit_NumRecord(u16 n) { cur.nrec = n; return err(cur.type == 1 ? 0 : 1); }
u16 Log_Edit_Freq(uint32_t st, uint32_t tt) { cur.st = st; cur.tt = tt; return err(cur.type == 2 && st ? 0 : 1); }
u16 Log_Edit_Event(u16 op, u16 code) { return err(cur.type == 1 ? edit(cur.ev, &cur.ne, 64, op, code) : 1); }
u16 Log_Edit_Variable(u16 op, u16 code) { return err(cur.type ? edit(cur.var, &cur.nv, 256, op, code) : 1); }
u16 Log_Edit_StopEvent(u16 op, u16 code) { cur.stop = op == 1 ? code : 0; return err(cur.type == 2 ? 0 : 1); }
u16 Log_Edit_Save(void)
{
    if (!cur.type || nlogs >= 32) return err(1);
    logs[nlogs++] = cur;
    cur.type = 0;
    return err(0);
}
