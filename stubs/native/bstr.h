/* Shared by the native stand-ins in stubs/native: the C# side passes paths as
   Marshal.StringToBSTR pointers, which Mono makes UTF-16 on Linux. Backslashes become
   slashes, as the Windows DLLs accept both. */
#include <stdint.h>
static char *bstr(const uint16_t *w, char *out, int size)
{
    int n = 0;
    for (; w && *w && n < size - 4; w++) {
        if (*w < 0x80) out[n++] = *w == '\\' ? '/' : (char)*w;
        else if (*w < 0x800) { out[n++] = 0xC0 | (*w >> 6); out[n++] = 0x80 | (*w & 0x3F); }
        else { out[n++] = 0xE0 | (*w >> 12); out[n++] = 0x80 | ((*w >> 6) & 0x3F); out[n++] = 0x80 | (*w & 0x3F); }
    }
    out[n] = 0;
    return out;
}
