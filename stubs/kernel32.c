/* Stand-in for Windows' kernel32 off Windows: the two calls of src/INI.cs, on the real file. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char *trim(char *s)
{
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    while (isspace((unsigned char)*s)) s++;
    return s;
}

static char *slurp(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n = f && !fseek(f, 0, SEEK_END) ? ftell(f) : 0;
    char *b = calloc(n + 1, 1);
    if (f) { rewind(f); fread(b, 1, n, f); fclose(f); }
    return b;
}

/* 1: a header, *in telling if it is sec's; 2: key's line in sec, *v its value. */
static int kind(char *s, const char *sec, const char *key, char **v, int *in)
{
    char *e;
    s = trim(s);
    if (*s == '[') { s[strcspn(s, "]")] = 0; *in = !strcasecmp(trim(s + 1), sec); return 1; }
    if (!key || !(e = strchr(s, '='))) return 0;
    *e = 0; *v = trim(e + 1);
    return *in && !strcasecmp(trim(s), key) ? 2 : 0;
}

int GetPrivateProfileString(const char *sec, const char *key, const char *def, char *ret, int size, const char *path)
{
    char *b = slurp(path), *s, *v, *r = (char *)def;
    int in = 0;
    for (s = strtok(b, "\n"); s; s = strtok(0, "\n"))
        if (kind(s, sec, key, &v, &in) == 2) { r = v; break; }
    snprintf(ret, size, "%s", r);
    free(b);
    return strlen(ret);
}

/* A NULL val deletes key; a NULL key, the section. */
long WritePrivateProfileString(const char *sec, const char *key, const char *val, const char *path)
{
    char *b = slurp(path), *c = strdup(b), *p = c, *t, *v;
    int in = 0, done = 0;
    FILE *f = fopen(path, "wb");
    while (f && (t = strsep(&p, "\n"))) {
        int n = strlen(t) + !!p, was = in, k = kind(t, sec, key, &v, &in);
        if (k == 2 && !done) { done = val ? fprintf(f, "%s=%s\n", key, val) : 1; continue; }
        if (k == 1 && was && val && !done) done = fprintf(f, "%s=%s\n", key, val);
        if (!in || key) fwrite(b + (t - c), 1, n, f);
    }
    if (f && val && !done) {
        if (*b && b[strlen(b) - 1] != '\n') fputc('\n', f);
        if (!in) fprintf(f, "[%s]\n", sec);
        fprintf(f, "%s=%s\n", key, val);
    }
    free(b); free(c);
    return f && !fclose(f);
}
