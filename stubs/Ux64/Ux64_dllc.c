/* Stand-in for the USB signal lamp driver (Ux64_dllc.dll): Usb_Qu_write records the lamp's six bytes in a file instead of a USB device. */
/*
 * Each call appends one line with the six bytes in hex, e.g. "00 00 01 00 00 00", to the file
 * named by the environment variable UX64_LOG, or to ux64_lamp.log in the working directory.
 * Returns 1 (written) or 0 when the file cannot be opened. Built to libUx64_dllc.so, which Mono
 * loads for [DllImport("Ux64_dllc.dll")].
 */
#include <stdio.h>
#include <stdlib.h>

int Usb_Qu_write(unsigned char index, unsigned char type, unsigned char *data)
{
    const char *path = getenv("UX64_LOG");
    FILE *f;

    if (path == NULL || path[0] == '\0')
        path = "ux64_lamp.log";

    f = fopen(path, "a");
    if (f == NULL)
        return 0;

    fprintf(f, "%02X %02X %02X %02X %02X %02X\n", data[0], data[1], data[2], data[3], data[4], data[5]);
    fclose(f);
    return 1;
}
