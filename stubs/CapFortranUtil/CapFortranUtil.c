/* Stand-in for the native CapFortranUtil.dll: reads Fortran unformatted sequential files (4-byte record length, payload, length again) on numbered units; only the routines PostSeaStar calls. */
#include <stdio.h>
#include <stdint.h>
#include <string.h>

#define MAX_UNITS 64

static struct { int unit; FILE *file; } units[MAX_UNITS];

static FILE **find_unit(int unit, int create)
{
    int i, free_slot = -1;
    for (i = 0; i < MAX_UNITS; i++) {
        if (units[i].file != NULL && units[i].unit == unit) return &units[i].file;
        if (units[i].file == NULL && free_slot < 0) free_slot = i;
    }
    if (!create || free_slot < 0) return NULL;
    units[free_slot].unit = unit;
    return &units[free_slot].file;
}

void CloseFile(int *fileUnit)
{
    FILE **f = find_unit(*fileUnit, 0);
    if (f != NULL) {
        fclose(*f);
        *f = NULL;
    }
}

void RewindFile(int *fileUnit)
{
    FILE **f = find_unit(*fileUnit, 0);
    if (f != NULL) rewind(*f);
}

/* Returns 0 when the file is open on the unit, -1 when it cannot be opened. Backslashes in the
   name are taken as folder separators. */
int OpenReadFile(int *fileUnit, const char *fileName)
{
    char name[4096];
    FILE **f;
    size_t i;
    if (fileName == NULL || strlen(fileName) >= sizeof(name)) return -1;
    for (i = 0; fileName[i] != '\0'; i++) name[i] = fileName[i] == '\\' ? '/' : fileName[i];
    name[i] = '\0';
    CloseFile(fileUnit);
    f = find_unit(*fileUnit, 1);
    if (f == NULL) return -1;
    *f = fopen(name, "rb");
    return *f != NULL ? 0 : -1;
}

/* One event record holds IVEC(9) as 4-byte integers followed by S(21) as 8-byte reals. Returns 0
   for a record read, -1 at end of file, -2 for a short or broken record. */
int ReadEventData(int *fileUnit, int32_t *ivec, double *s)
{
    unsigned char payload[9 * 4 + 21 * 8];
    int32_t length, trailer;
    FILE **f = find_unit(*fileUnit, 0);
    if (f == NULL) return -2;
    if (fread(&length, 4, 1, *f) != 1) return -1;
    if (length < (int32_t)sizeof(payload)) return -2;
    if (fread(payload, sizeof(payload), 1, *f) != 1) return -2;
    if (fseek(*f, length - (long)sizeof(payload), SEEK_CUR) != 0) return -2;
    if (fread(&trailer, 4, 1, *f) != 1 || trailer != length) return -2;
    memcpy(ivec, payload, 9 * 4);
    memcpy(s, payload + 9 * 4, 21 * 8);
    return 0;
}
