/* Stand-in for the CONTPAQi Comercial SDK (MGW000.dll) calls of SDK-Monitor. The SDK lives in the product's base folder,
   the current directory once the program has changed to DirectorioBase; its settings there, MGW000.ini, give the version
   the server reports, e.g.:  VersionServidor=Versión 9.1.0 Service Pack 2 */
#include <errno.h>
#include <stdio.h>
#include <string.h>

static int session;
static char version[512];

int fInicioSesionSDK(const char *user, const char *password)
{
    session = 1;
    return 0;
}

/* Opens the settings of the PAQ; 0, or the error (errno) when they can't be read. */
int fSetNombrePAQ(const char *name)
{
    char line[600];
    FILE *f = fopen("MGW000.ini", "r");
    if (!f)
        return errno;
    while (fgets(line, sizeof line, f))
        if (strncmp(line, "VersionServidor=", 16) == 0) {
            line[strcspn(line, "\r\n")] = 0;
            snprintf(version, sizeof version, "%s", line + 16);
        }
    fclose(f);
    return 0;
}

/* The server's version text, once a session is open (the caller's buffer holds 512 characters). */
void fVersionServidor(char *message)
{
    snprintf(message, sizeof version, "%s", session ? version : "");
}

void fTerminaSDK(void)
{
    session = 0;
    version[0] = 0;
}
