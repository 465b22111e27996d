/*
 * Replacement for the two Win32 private-profile calls IniOper imports from kernel32, for
 * platforms without them. Built to libkernel32.so beside the assembly.
 *
 * Section and key names match without regard to case; the path is used as given. Reading a
 * missing file, section or key copies the default and returns 0. Writing creates the file, the
 * section and the key, or replaces the key's value in place.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Reads the whole file into a NUL-terminated buffer; NULL when it cannot be opened. */
static char *read_file(const char *path, size_t *length)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    size_t capacity = 4096, used = 0, n;
    char *data = malloc(capacity);
    while (data && (n = fread(data + used, 1, capacity - used - 1, f)) > 0) {
        used += n;
        if (capacity - used < 2) {
            capacity *= 2;
            data = realloc(data, capacity);
        }
    }
    fclose(f);
    if (data)
        data[used] = 0;
    *length = used;
    return data;
}

/* Copies [start, end) with white space trimmed into out (at most size-1 characters). */
static size_t copy_trimmed(const char *start, const char *end, char *out, size_t size)
{
    while (start < end && isspace((unsigned char)*start))
        start++;
    while (end > start && isspace((unsigned char)end[-1]))
        end--;
    size_t n = (size_t)(end - start);
    if (n > size - 1)
        n = size - 1;
    memcpy(out, start, n);
    out[n] = 0;
    return n;
}

/* Line [start, end) is "[name]" for this section. */
static int is_section(const char *start, const char *end, const char *section)
{
    char name[1024];
    copy_trimmed(start, end, name, sizeof name);
    size_t n = strlen(name);
    if (n < 2 || name[0] != '[' || name[n - 1] != ']')
        return 0;
    name[n - 1] = 0;
    char trimmed[1024];
    copy_trimmed(name + 1, name + n - 1, trimmed, sizeof trimmed);
    return strcasecmp(trimmed, section) == 0;
}

static int is_any_section(const char *start, const char *end)
{
    while (start < end && isspace((unsigned char)*start))
        start++;
    return start < end && *start == '[';
}

/* Line [start, end) is "key=..." for this key; *value is set to the character after '='. */
static int is_key(const char *start, const char *end, const char *key, const char **value)
{
    const char *equal = memchr(start, '=', (size_t)(end - start));
    if (!equal)
        return 0;
    char name[1024];
    copy_trimmed(start, equal, name, sizeof name);
    if (strcasecmp(name, key) != 0)
        return 0;
    *value = equal + 1;
    return 1;
}

static const char *line_end(const char *p)
{
    while (*p && *p != '\n' && *p != '\r')
        p++;
    return p;
}

static const char *next_line(const char *p)
{
    p = line_end(p);
    if (*p == '\r')
        p++;
    if (*p == '\n')
        p++;
    return p;
}

/*
 * Finds the key in the section. Returns 1 with the key line's bounds when found; otherwise 0,
 * with *insert at the end of the section's last non-empty line (NULL when there is no section).
 */
static int find_key(const char *data, const char *section, const char *key,
                    const char **line_start, const char **line_stop, const char **insert)
{
    int in_section = 0;
    *insert = NULL;
    for (const char *p = data; *p; p = next_line(p)) {
        const char *end = line_end(p);
        if (is_any_section(p, end)) {
            in_section = is_section(p, end, section);
            if (in_section)
                *insert = end;
            continue;
        }
        if (!in_section)
            continue;
        const char *value;
        if (is_key(p, end, key, &value)) {
            *line_start = p;
            *line_stop = end;
            return 1;
        }
        const char *q = p;
        while (q < end && isspace((unsigned char)*q))
            q++;
        if (q < end)
            *insert = end;
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    if (!retVal || size <= 0)
        return 0;
    size_t length;
    char *data = (section && key && filePath) ? read_file(filePath, &length) : NULL;
    const char *start, *stop, *insert, *value;
    if (data && find_key(data, section, key, &start, &stop, &insert) && is_key(start, stop, key, &value)) {
        int n = (int)copy_trimmed(value, stop, retVal, (size_t)size);
        free(data);
        return n;
    }
    free(data);
    const char *fallback = def ? def : "";
    copy_trimmed(fallback, fallback + strlen(fallback), retVal, (size_t)size);
    return 0;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *filePath)
{
    if (!section || !key || !val || !filePath)
        return 0;
    size_t length = 0;
    char *data = read_file(filePath, &length);
    if (!data) {
        data = calloc(1, 1);
        length = 0;
    }
    const char *start, *stop, *insert;
    size_t line_size = strlen(key) + strlen(val) + strlen(section) + 16;
    char *line = malloc(line_size);
    size_t head, tail;
    if (find_key(data, section, key, &start, &stop, &insert)) {
        snprintf(line, line_size, "%s=%s", key, val);
        head = (size_t)(start - data);
        tail = (size_t)(stop - data);
    } else if (insert) {
        snprintf(line, line_size, "\r\n%s=%s", key, val);
        head = tail = (size_t)(insert - data);
    } else {
        int need_break = length > 0 && data[length - 1] != '\n';
        snprintf(line, line_size, "%s[%s]\r\n%s=%s\r\n", need_break ? "\r\n" : "", section, key, val);
        head = tail = length;
    }
    FILE *f = fopen(filePath, "wb");
    int ok = f != NULL;
    if (f) {
        ok = fwrite(data, 1, head, f) == head
            && fwrite(line, 1, strlen(line), f) == strlen(line)
            && fwrite(data + tail, 1, length - tail, f) == length - tail;
        ok = (fclose(f) == 0) && ok;
    }
    free(line);
    free(data);
    return ok;
}
