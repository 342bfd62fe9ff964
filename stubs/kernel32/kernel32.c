/*
 * Stand-in for the two kernel32 ini-file calls that IniFiles (005) imports, so that it works
 * unchanged under Mono on Linux, where there is no kernel32. Built by the build into the output
 * folder as libkernel32.so, which Mono finds for [DllImport("kernel32")].
 * Section and key names match case-insensitively; values are trimmed; a Windows path's
 * backslashes are read as slashes.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Reads the whole file as lines; returns the line count, or -1 when the file can't be read. */
static int read_lines(const char *path, char ***out)
{
    FILE *f = fopen(path, "rb");
    char **lines = NULL, buf[4096];
    int n = 0;
    if (!f) return -1;
    while (fgets(buf, sizeof buf, f)) {
        size_t len = strlen(buf);
        while (len && (buf[len - 1] == '\n' || buf[len - 1] == '\r')) buf[--len] = 0;
        char *text = n == 0 && strncmp(buf, "\xEF\xBB\xBF", 3) == 0 ? buf + 3 : buf;
        lines = realloc(lines, sizeof(char *) * (n + 1));
        lines[n++] = strdup(text);
    }
    fclose(f);
    *out = lines;
    return n;
}

static void free_lines(char **lines, int n)
{
    int i;
    for (i = 0; i < n; i++) free(lines[i]);
    free(lines);
}

/* Name of the section a "[name]" line opens, written into name; 0 when the line is no header. */
static int section_of(const char *line, char *name, size_t size)
{
    char tmp[4096], *t, *end;
    snprintf(tmp, sizeof tmp, "%s", line);
    t = trim(tmp);
    if (*t != '[' || !(end = strchr(t, ']'))) return 0;
    *end = 0;
    snprintf(name, size, "%s", trim(t + 1));
    return 1;
}

/* When the line is "key=value" for the given key, returns a pointer to the trimmed value in tmp. */
static char *value_of(const char *line, const char *key, char *tmp, size_t size)
{
    char *eq, *t;
    snprintf(tmp, size, "%s", line);
    t = trim(tmp);
    if (*t == ';' || !(eq = strchr(t, '='))) return NULL;
    *eq = 0;
    if (strcasecmp(trim(t), key) != 0) return NULL;
    return trim(eq + 1);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char **lines, name[4096], tmp[4096], *path = unix_path(file);
    const char *found = def ? def : "";
    int n = read_lines(path, &lines), i, in = 0, len;
    free(path);
    for (i = 0; i < n; i++) {
        char *v;
        if (section_of(lines[i], name, sizeof name)) { in = strcasecmp(name, section) == 0; continue; }
        if (in && (v = value_of(lines[i], key, tmp, sizeof tmp))) { found = v; break; }
    }
    len = 0;
    if (size > 0) {
        len = (int)strlen(found);
        if (len > size - 1) len = size - 1;
        memcpy(ret, found, len);
        ret[len] = 0;
    }
    if (n >= 0) free_lines(lines, n);
    return len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value,
                               const char *file)
{
    char **lines = NULL, name[4096], tmp[4096], *path = unix_path(file);
    int n = read_lines(path, &lines), i, in = 0, done = 0;
    FILE *f;
    if (n < 0) n = 0;
    f = fopen(path, "wb");
    free(path);
    if (!f) { free_lines(lines, n); return 0; }
    for (i = 0; i < n; i++) {
        if (section_of(lines[i], name, sizeof name)) {
            if (in && !done && key && value) { fprintf(f, "%s=%s\n", key, value); done = 1; }
            in = strcasecmp(name, section) == 0;
            if (in && !key) { done = 1; continue; }
        } else if (in) {
            if (!key) continue;
            if (!done && value_of(lines[i], key, tmp, sizeof tmp)) {
                if (value) fprintf(f, "%s=%s\n", key, value);
                done = 1;
                continue;
            }
        }
        fprintf(f, "%s\n", lines[i]);
    }
    if (!done && key && value) {
        if (!in) fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
    }
    fclose(f);
    free_lines(lines, n);
    return 1;
}
