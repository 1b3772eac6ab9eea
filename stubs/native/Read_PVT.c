/* Stand-in for Read_PVT.dll, the reader of a controller application's table of public
   variables (.pvt), used by logEditor_middlelevel.ReadPVTDllWrapper; written from the
   project's callers. The .pvt has the stand-in's own plain text format:
     first line: the application name
     then one line per public variable: <code> <name>                                        */
#include <stdio.h>
#include <string.h>
#include "bstr.h"
typedef unsigned short u16;
static struct { u16 code; char name[41]; } vars[4096];
static int n, at;

u16 Open_file_PVT(const uint16_t *path, uint32_t *count, char *app)
{
    char p[1024], line[256];
    FILE *f = fopen(bstr(path, p, sizeof p), "r");
    n = at = 0; *count = 0; app[0] = 0;
    if (!f) return 1;
    if (fgets(line, sizeof line, f)) snprintf(app, 41, "%.*s", (int)strcspn(line, "\r\n"), line);
    while (n < 4096 && fgets(line, sizeof line, f))
        if (sscanf(line, "%hu %40[^\r\n]", &vars[n].code, vars[n].name) == 2) n++;
    fclose(f);
    *count = n;
    return 0;
}
u16 Get_ListLog(u16 first, u16 *last, char *name, u16 *code) /* the last variable comes with *last = 1 */
{
    if (first) at = 0;
    *last = 1; name[0] = 0; *code = 0;
    if (at >= n) return 1;
    strcpy(name, vars[at].name); *code = vars[at].code;
    *last = ++at >= n;
    return 0;
}
void FreeList(void) { n = at = 0; }
