/* Stand-in for driver_pco_lowlevel.dll, the low-level controller driver that driver_pco_middlelevel
   driver_pco_middlelevel.Driver imports; written from the project's callers. No device is
   reached: the loopback keeps the last value set, device selection always succeeds. */
#include <stdint.h>
static uint32_t lv; static uint8_t ll, lb;
unsigned short Raw_Loopback_Set(uint32_t v, uint8_t len, uint8_t bit) { lv = v; ll = len; lb = bit; return 0; }
unsigned short Raw_Loopback_Get(uint32_t *v, uint8_t *len, uint8_t *bit) { *v = lv; *len = ll; *bit = lb; return 0; }
unsigned short Raw_Select_Device(uint32_t lanaddr) { return 0; }
void Raw_Set_LogFilename(void *name) { }
