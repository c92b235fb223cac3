/*
 * Stand-in for the vendor's machine-code library (GTMachineCode.dll / GTMachineCode_x64.dll):
 * GetMachineCodeNSIS writes a stable code made from /etc/machine-id into the caller's buffer as
 * UTF-16 (CharSet.Unicode) and returns 0, or non-zero when the machine has no id.
 */
#include <stdint.h>
#include <stdio.h>

int GetMachineCodeNSIS(uint16_t *buffer, int size)
{
    char id[64] = {0}, code[32];
    FILE *f = fopen("/etc/machine-id", "r");
    if (!f) return -1;
    int ok = fscanf(f, "%32s", id) == 1;
    fclose(f);
    if (!ok || size < 20) return -1;
    /* Four groups of four hex digits: XXXX-XXXX-XXXX-XXXX. */
    snprintf(code, sizeof code, "%.4s-%.4s-%.4s-%.4s", id, id + 4, id + 8, id + 12);
    int i = 0;
    for (; code[i]; i++) buffer[i] = (uint16_t)(code[i] >= 'a' && code[i] <= 'f' ? code[i] - 32 : code[i]);
    buffer[i] = 0;
    return 0;
}
