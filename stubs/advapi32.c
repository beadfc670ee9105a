/* Stand-in for the Windows registry's SERIALCOMM map (advapi32.dll), which Linux lacks.
 * Its values are the entries named COM<n> in the working directory (files, or links to
 * serial devices), in name order, each value's data being that name. Only the three calls
 * that Comstatic makes are here. Built into libadvapi32.so beside the exe by the csproj. */
#include <dirent.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259

static int is_com_entry(const struct dirent *entry)
{
    const char *digits = entry->d_name + 3;
    if (strncmp(entry->d_name, "COM", 3) != 0 || *digits == '\0')
        return 0;
    for (; *digits; digits++)
        if (*digits < '0' || *digits > '9')
            return 0;
    return 1;
}

int RegOpenKeyA(unsigned int key, const char *sub_key, int *result)
{
    if (strcasecmp(sub_key, "Hardware\\DEVICEMAP\\SERIALCOMM") != 0)
        return ERROR_FILE_NOT_FOUND;
    *result = 1;
    return ERROR_SUCCESS;
}

int RegEnumValueA(int key, int index, char *value_name, int *value_name_size, int reserved,
                  int type, char *data, int *data_size)
{
    struct dirent **entries;
    int count = scandir(".", &entries, is_com_entry, alphasort);
    int answer = ERROR_NO_MORE_ITEMS;
    if (count < 0)
        return answer;
    if (index < count) {
        int length = (int)strlen(entries[index]->d_name);
        answer = ERROR_MORE_DATA;
        if (length < *value_name_size && length < *data_size) {
            memcpy(value_name, entries[index]->d_name, length + 1);
            memcpy(data, entries[index]->d_name, length + 1);
            *value_name_size = length;
            *data_size = length + 1; /* REG_SZ data counts its terminating NUL */
            answer = ERROR_SUCCESS;
        }
    }
    for (int i = 0; i < count; i++)
        free(entries[i]);
    free(entries);
    return answer;
}

int RegCloseKey(int key)
{
    return ERROR_SUCCESS;
}
