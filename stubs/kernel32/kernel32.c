/*
 * Stand-in for kernel32.dll off Windows: the two profile (ini file) functions that About calls,
 * GetPrivateProfileStringA and WritePrivateProfileStringA, and nothing else. The build compiles it
 * into libkernel32.so beside the exe, and App.config maps kernel32.dll to it for Mono.
 * Sections and keys match without regard to case; a path may use backslashes as separators.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_PATH_LEN 4096

static void unix_path(const char *path, char *out)
{
    size_t i;
    for (i = 0; path[i] && i < MAX_PATH_LEN - 1; i++)
        out[i] = path[i] == '\\' ? '/' : path[i];
    out[i] = '\0';
}

/* Reads the whole file into a new buffer; an empty one when the file is missing. */
static char *read_file(const char *path)
{
    char name[MAX_PATH_LEN];
    FILE *f;
    long n = 0;
    char *text;
    unix_path(path, name);
    f = fopen(name, "rb");
    if (f && fseek(f, 0, SEEK_END) == 0) n = ftell(f), rewind(f);
    text = calloc(n > 0 ? n + 1 : 1, 1);
    if (f) {
        if (n > 0) n = (long)fread(text, 1, n, f);
        fclose(f);
    }
    return text;
}

/* Trims spaces at both ends of [*start, *end). */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start)) (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1])) (*end)--;
}

static int same(const char *start, const char *end, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(end - start) == n && strncasecmp(start, name, n) == 0;
}

/* For a line [start, end): 1 and the name when it is a section header, else 0. */
static int section_of(const char *start, const char *end, const char **name, const char **name_end)
{
    const char *close;
    trim(&start, &end);
    if (start == end || *start != '[') return 0;
    close = memchr(start, ']', end - start);
    if (!close) return 0;
    *name = start + 1;
    *name_end = close;
    trim(name, name_end);
    return 1;
}

/* For a line [start, end): 1 when it holds key=..., with the trimmed value. */
static int key_of(const char *start, const char *end, const char *key, const char **value, const char **value_end)
{
    const char *eq = memchr(start, '=', end - start), *key_end = eq;
    if (!eq) return 0;
    trim(&start, &key_end);
    if (!same(start, key_end, key)) return 0;
    *value = eq + 1;
    *value_end = end;
    trim(value, value_end);
    return 1;
}

int GetPrivateProfileStringA(const char *section, const char *key, const char *def, char *buffer, int size, const char *path)
{
    char *text = read_file(path);
    const char *line = text, *value = def ? def : "", *value_end = value + strlen(value);
    const char *name, *name_end;
    int in_section = 0, n;
    while (*line) {
        const char *end = strchr(line, '\n');
        if (!end) end = line + strlen(line);
        if (section_of(line, end, &name, &name_end))
            in_section = same(name, name_end, section);
        else if (in_section && key_of(line, end, key, &value, &value_end))
            break;
        line = *end ? end + 1 : end;
    }
    if (size <= 0) n = 0;
    else {
        n = (int)(value_end - value);
        if (n > size - 1) n = size - 1;
        memcpy(buffer, value, n);
        buffer[n] = '\0';
    }
    free(text);
    return n;
}

int WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *path)
{
    char *text = read_file(path), name_buf[MAX_PATH_LEN];
    const char *line = text, *name, *name_end, *v, *v_end;
    int in_section = 0, done = 0;
    FILE *f;
    unix_path(path, name_buf);
    f = fopen(name_buf, "wb");
    if (!f) {
        free(text);
        return 0;
    }
    while (*line) {
        const char *end = strchr(line, '\n');
        if (!end) end = line + strlen(line);
        if (section_of(line, end, &name, &name_end)) {
            if (in_section && !done && value) fprintf(f, "%s=%s\n", key, value), done = 1;
            in_section = same(name, name_end, section);
        } else if (in_section && key_of(line, end, key, &v, &v_end)) {
            /* The key is replaced, or left out when the value is null. */
            if (value && !done) fprintf(f, "%s=%s\n", key, value);
            done = 1;
            line = *end ? end + 1 : end;
            continue;
        }
        fwrite(line, 1, end - line, f);
        fputc('\n', f);
        line = *end ? end + 1 : end;
    }
    if (!done && value) {
        if (!in_section) fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
    }
    fclose(f);
    free(text);
    return 1;
}
