/* Stand-in, on Linux, for FenlefenWin32Lib.dll and kernel32.dll: the printer report is read from printcap. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

int SetDllDirectory(const char *path) { return 1; }

char *fenlefen_DiagnosePrinters(void)
{
    char *report, line[4096], *lp;
    size_t size;
    FILE *out = open_memstream(&report, &size);
    const char *path = getenv("PRINTCAP");
    FILE *in = fopen(path ? path : "/etc/printcap", "r");
    while (in && fgets(line, sizeof line, in)) {
        if (strchr(" \t#\n", line[0])) continue;
        lp = strstr(line, ":lp=");
        if (lp) (lp += 4)[strcspn(lp, ":\n")] = 0;
        fprintf(out, "%.*s: %s\n", (int)strcspn(line, "|:\n"), line,
                lp && access(lp, W_OK) == 0 ? "ready" : "no device");
    }
    if (in) fclose(in);
    fclose(out);
    return report;
}

void fenlefen_FreeString(char *str) { free(str); }
