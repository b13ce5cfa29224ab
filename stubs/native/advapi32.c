/* Stand-in for the Windows registry API (advapi32: RegOpenKeyEx, RegQueryValueExW, RegCloseKey) that SDK-Monitor calls.
   The keys and values come from the settings file named by the environment variable ADVAPI32_REGISTRY, in sections:
     [HKEY_LOCAL_MACHINE\SOFTWARE\...]
     Name=Value
   Strings that .NET passes as CharSet.Auto are UTF-8 here; RegQueryValueExW's are UTF-16. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define REG_SZ 1

#define HKEY_LOCAL_MACHINE 0x80000002u

static const char *root_name(uintptr_t hKey)
{
    return hKey == HKEY_LOCAL_MACHINE ? "HKEY_LOCAL_MACHINE" : (const char *)hKey; /* a key opened here: its full name */
}

/* Whether section `key` exists (name == NULL) or has the value `name`, copied to out (size n). */
static int lookup(const char *key, const char *name, char *out, size_t n)
{
    const char *path = getenv("ADVAPI32_REGISTRY");
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[4096];
    int in = 0, found = 0;
    if (!f)
        return 0;
    while (!found && fgets(line, sizeof line, f)) {
        size_t len;
        char *eq;
        line[strcspn(line, "\r\n")] = 0;
        len = strlen(line);
        if (line[0] == '[') {
            in = len > 1 && line[len - 1] == ']' && len - 2 == strlen(key) && strncasecmp(line + 1, key, len - 2) == 0;
            found = in && !name;
        } else if (in && name && (eq = strchr(line, '=')) && (size_t)(eq - line) == strlen(name)
                   && strncasecmp(line, name, eq - line) == 0) {
            snprintf(out, n, "%s", eq + 1);
            found = 1;
        }
    }
    fclose(f);
    return found;
}

int RegOpenKeyEx(uintptr_t hKey, const char *subKey, int options, int samDesired, uintptr_t *hkResult)
{
    const char *root = root_name(hKey);
    char *key = malloc(strlen(root) + strlen(subKey) + 2);
    sprintf(key, "%s\\%s", root, subKey);
    if (!lookup(key, NULL, NULL, 0)) {
        free(key);
        return ERROR_FILE_NOT_FOUND;
    }
    *hkResult = (uintptr_t)key;
    return 0;
}

int RegCloseKey(uintptr_t hKey)
{
    if (hKey != HKEY_LOCAL_MACHINE)
        free((char *)hKey);
    return 0;
}

int RegQueryValueExW(uintptr_t hKey, const uint16_t *valueName, int reserved, uint32_t *type, uint16_t *data, uint32_t *cbData)
{
    char name[1024], value[4096];
    size_t i = 0, o = 0, k = 0;
    uint16_t wide[4096];
    /* the value's name, UTF-16 to UTF-8 (the Basic Multilingual Plane) */
    for (; valueName[i] && o < sizeof name - 4; i++) {
        uint16_t c = valueName[i];
        if (c < 0x80) name[o++] = (char)c;
        else if (c < 0x800) { name[o++] = (char)(0xC0 | c >> 6); name[o++] = (char)(0x80 | (c & 0x3F)); }
        else { name[o++] = (char)(0xE0 | c >> 12); name[o++] = (char)(0x80 | (c >> 6 & 0x3F)); name[o++] = (char)(0x80 | (c & 0x3F)); }
    }
    name[o] = 0;
    if (!lookup(root_name(hKey), name, value, sizeof value))
        return ERROR_FILE_NOT_FOUND;
    /* the value, UTF-8 to UTF-16 */
    for (i = 0; value[i] && k < 4095; k++) {
        unsigned char c = (unsigned char)value[i];
        if (c < 0x80) { wide[k] = c; i += 1; }
        else if (c < 0xE0) { wide[k] = (uint16_t)((c & 0x1F) << 6 | (value[i + 1] & 0x3F)); i += 2; }
        else { wide[k] = (uint16_t)((c & 0x0F) << 12 | (value[i + 1] & 0x3F) << 6 | (value[i + 2] & 0x3F)); i += 3; }
    }
    wide[k++] = 0;
    *type = REG_SZ;
    if (*cbData < k * 2) {
        *cbData = (uint32_t)(k * 2);
        return ERROR_MORE_DATA;
    }
    memcpy(data, wide, k * 2);
    *cbData = (uint32_t)(k * 2);
    return 0;
}
