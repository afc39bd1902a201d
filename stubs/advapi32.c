/*
 * Stand-in for the three Windows registry calls that Form.cs declares from
 * advapi32.dll (RegOpenKeyA, RegEnumValueA, RegCloseKey), so that the port list
 * works under Mono on Linux. Mono loads it as libadvapi32.so from LD_LIBRARY_PATH.
 *
 * The registry is a folder tree under $REGISTRY_ROOT: HKEY_LOCAL_MACHINE is its
 * subfolder HKEY_LOCAL_MACHINE, a key is a folder (backslashes in a subkey path
 * are folder separators), and a value is a file in its key's folder whose name is
 * the value's name and whose contents are its string data.
 */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define ERROR_SUCCESS        0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_OUTOFMEMORY    14
#define ERROR_MORE_DATA      234
#define ERROR_NO_MORE_ITEMS  259
#define HKEY_LOCAL_MACHINE   0x80000002u
#define MAX_KEYS             64

static char *keys[MAX_KEYS];    /* the handle h is the folder keys[h - 1] */

static int is_value(const struct dirent *e)
{
    return e->d_name[0] != '.' && e->d_type != DT_DIR;
}

static int by_name(const struct dirent **a, const struct dirent **b)
{
    return strcmp((*a)->d_name, (*b)->d_name);
}

static char *folder(int hKey)
{
    return hKey > 0 && hKey <= MAX_KEYS ? keys[hKey - 1] : NULL;
}

int RegOpenKeyA(unsigned int hKey, const char *lpSubKey, int *phkResult)
{
    const char *root = getenv("REGISTRY_ROOT");
    char path[4096], *p;
    struct stat st;
    int h;

    if (hKey != HKEY_LOCAL_MACHINE)
        return ERROR_INVALID_HANDLE;
    if (root == NULL)
        return ERROR_FILE_NOT_FOUND;
    snprintf(path, sizeof path, "%s/HKEY_LOCAL_MACHINE/", root);
    p = path + strlen(path);
    snprintf(p, sizeof path - (p - path), "%s", lpSubKey ? lpSubKey : "");
    for (; *p; p++)
        if (*p == '\\')
            *p = '/';
    if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode))
        return ERROR_FILE_NOT_FOUND;
    for (h = 0; h < MAX_KEYS && keys[h] != NULL; h++)
        ;
    if (h == MAX_KEYS || (keys[h] = strdup(path)) == NULL)
        return ERROR_OUTOFMEMORY;
    *phkResult = h + 1;
    return ERROR_SUCCESS;
}

int RegEnumValueA(int hKey, int dwIndex, char *lpValueName, int *lpcbValueName,
                  int lpReserved, int lpType, char *lpData, int *lpcbData)
{
    char *dir = folder(hKey), path[4096];
    struct dirent **list;
    int n, i, len = 0, rc = ERROR_SUCCESS;
    FILE *f;

    (void)lpReserved;
    (void)lpType;
    if (dir == NULL)
        return ERROR_INVALID_HANDLE;
    n = scandir(dir, &list, is_value, by_name);
    if (n < 0)
        return ERROR_FILE_NOT_FOUND;
    if (dwIndex < 0 || dwIndex >= n)
        rc = ERROR_NO_MORE_ITEMS;
    else if ((int)strlen(list[dwIndex]->d_name) >= *lpcbValueName)
        rc = ERROR_MORE_DATA;
    else
    {
        strcpy(lpValueName, list[dwIndex]->d_name);
        *lpcbValueName = strlen(lpValueName);
        snprintf(path, sizeof path, "%s/%s", dir, list[dwIndex]->d_name);
        if ((f = fopen(path, "rb")) == NULL)
            rc = ERROR_FILE_NOT_FOUND;
        else
        {
            /* REG_SZ data: the string and its terminating NUL */
            if (*lpcbData > 0)
                len = fread(lpData, 1, *lpcbData - 1, f);
            if (len == *lpcbData - 1 && fgetc(f) != EOF)
                rc = ERROR_MORE_DATA;
            else
            {
                lpData[len] = '\0';
                *lpcbData = len + 1;
            }
            fclose(f);
        }
    }
    for (i = 0; i < n; i++)
        free(list[i]);
    free(list);
    return rc;
}

int RegCloseKey(int hKey)
{
    char *dir = folder(hKey);

    if (dir == NULL)
        return ERROR_INVALID_HANDLE;
    free(dir);
    keys[hKey - 1] = NULL;
    return ERROR_SUCCESS;
}
