/* Stand-in for Windows' INI-file calls of kernel32 (GetPrivateProfileString,
 * WritePrivateProfileString) on Linux. The build compiles it into libkernel32.so beside
 * DranoTia.exe, where Mono resolves [DllImport("kernel32")]. It reads and writes real INI files:
 * "[section]" and "key=value" lines, names matched without regard to case, the path used as it
 * is given. Strings arrive as UTF-8 char*. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_LINES 4096

/* The file's lines without their line ends; returns the count, 0 when the file is missing. */
static int read_lines(const char *path, char **lines)
{
    char buffer[8192];
    int count = 0;
    FILE *file = fopen(path, "r");
    if (!file)
        return 0;
    while (count < MAX_LINES && fgets(buffer, sizeof buffer, file)) {
        buffer[strcspn(buffer, "\r\n")] = '\0';
        lines[count++] = strdup(buffer);
    }
    fclose(file);
    return count;
}

static char *trim(char *text)
{
    char *end;
    while (isspace((unsigned char)*text))
        text++;
    end = text + strlen(text);
    while (end > text && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return text;
}

/* 1 when the line is the header of the named section. */
static int is_section(const char *line, const char *section)
{
    char copy[8192], *name, *close;
    snprintf(copy, sizeof copy, "%s", line);
    name = trim(copy);
    if (*name != '[' || !(close = strrchr(name, ']')))
        return 0;
    *close = '\0';
    return strcasecmp(trim(name + 1), section) == 0;
}

static int is_header(const char *line)
{
    while (isspace((unsigned char)*line))
        line++;
    return *line == '[';
}

/* The value when the line is "key=value" for the named key, else NULL (points into copy). */
static char *key_value(const char *line, const char *key, char *copy, size_t size)
{
    char *equals;
    snprintf(copy, size, "%s", line);
    if (!(equals = strchr(copy, '=')))
        return NULL;
    *equals = '\0';
    return strcasecmp(trim(copy), key) == 0 ? trim(equals + 1) : NULL;
}

static void free_lines(char **lines, int count)
{
    while (count > 0)
        free(lines[--count]);
}

int GetPrivateProfileString(const char *section, const char *key, const char *fallback,
                            char *result, int size, const char *path)
{
    char *lines[MAX_LINES], copy[8192];
    const char *value = fallback ? fallback : "";
    int count = read_lines(path, lines), inside = 0, i, length;
    for (i = 0; i < count; i++) {
        char *found;
        if (is_header(lines[i]))
            inside = is_section(lines[i], section);
        else if (inside && (found = key_value(lines[i], key, copy, sizeof copy))) {
            value = found;
            break;
        }
    }
    if (size <= 0) {
        free_lines(lines, count);
        return 0;
    }
    length = (int)strlen(value);
    if (length > size - 1)
        length = size - 1;
    memcpy(result, value, length);
    result[length] = '\0';
    free_lines(lines, count);
    return length;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *path)
{
    char *lines[MAX_LINES + 2], copy[8192], entry[8192];
    int count = read_lines(path, lines), inside = 0, last = -1, replaced = 0, i;
    FILE *file;
    snprintf(entry, sizeof entry, "%s=%s", key, value ? value : "");
    for (i = 0; i < count && !replaced; i++) {
        if (is_header(lines[i]))
            inside = is_section(lines[i], section);
        else if (inside && key_value(lines[i], key, copy, sizeof copy)) {
            free(lines[i]);
            lines[i] = strdup(entry);
            replaced = 1;
        }
        if (inside && lines[i][0] != '\0')
            last = i;
    }
    if (!(file = fopen(path, "w"))) {
        free_lines(lines, count);
        return 0;
    }
    for (i = 0; i < count; i++) {
        fprintf(file, "%s\r\n", lines[i]);
        if (i == last && !replaced) {
            fprintf(file, "%s\r\n", entry);
            replaced = 1;
        }
    }
    if (!replaced)
        fprintf(file, "[%s]\r\n%s\r\n", section, entry);
    fclose(file);
    free_lines(lines, count);
    return 1;
}
