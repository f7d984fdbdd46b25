/* Stand-in for kernel32.dll's INI and debug functions (Windows), built by fae_tool.csproj with gcc into
 * libkernel32.so beside fae_tool.exe (mono finds lib<name>.so there). Callers: SystemUtils (Helper.cs), CodeLookup.
 * Windows' INI rules that the callers rely on: section and key names compared without regard to case, names and
 * values trimmed, the default ("" for NULL) when the file, section or key is missing, the value cut to size - 1
 * characters (the length copied is returned), a write creates the file, the section or the key or updates the key
 * in place (a NULL value removes the key). A '\' in a path is read as '/'; where a rooted path follows a prefix
 * ("dir\/abs/x.ini", "dir//abs/x.ini") the rooted path is used. OutputDebugString writes to stderr. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

struct spot { int section; const char *line, *line_end, *value, *value_end, *insert; };

static char *fix_path(const char *file)
{
	char *path = strdup(file), *c, *rooted;
	for (c = path; *c; c++)
		if (*c == '\\')
			*c = '/';
	rooted = strstr(path, "//");
	if (rooted)
		memmove(path, rooted + 1, strlen(rooted + 1) + 1);
	return path;
}

static char *load(const char *path, long *size)
{
	FILE *f = fopen(path, "rb");
	char *text;
	if (!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	*size = ftell(f);
	fseek(f, 0, SEEK_SET);
	text = malloc(*size + 1);
	*size = (long)fread(text, 1, *size, f);
	text[*size] = 0;
	fclose(f);
	return text;
}

static const char *skip_space(const char *s, const char *e)
{
	while (s < e && isspace((unsigned char)*s))
		s++;
	return s;
}

static const char *trim_end(const char *s, const char *e)
{
	while (e > s && isspace((unsigned char)e[-1]))
		e--;
	return e;
}

static int same(const char *s, const char *e, const char *name)
{
	size_t n = strlen(name);
	return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* finds the section, the key's line in it and where a new key goes (after the section's last line) */
static void find(const char *text, const char *section, const char *key, struct spot *sp)
{
	const char *p, *eol, *next, *s, *e, *eq;
	int in = 0;
	memset(sp, 0, sizeof *sp);
	for (p = text; *p; p = next)
	{
		eol = strchr(p, '\n');
		if (!eol)
			eol = p + strlen(p);
		next = *eol ? eol + 1 : eol;
		s = skip_space(p, eol);
		e = trim_end(s, eol);
		if (s < e && *s == '[')
		{
			if (in)
				return;
			eq = memchr(s, ']', e - s);
			if (eq && same(skip_space(s + 1, eq), trim_end(s + 1, eq), section))
			{
				in = sp->section = 1;
				sp->insert = next;
			}
			continue;
		}
		if (!in || s == e)
			continue;
		sp->insert = next;
		eq = memchr(s, '=', e - s);
		if (eq && key && same(s, trim_end(s, eq), key))
		{
			sp->line = p;
			sp->line_end = next;
			sp->value = skip_space(eq + 1, e);
			sp->value_end = e;
			return;
		}
	}
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
	const char *v = def ? def : "", *ve;
	char *path, *text;
	long n;
	int len;
	struct spot sp;
	if (!buf || size <= 0)
		return 0;
	ve = v + strlen(v);
	path = fix_path(file);
	text = load(path, &n);
	free(path);
	if (text)
	{
		find(text, section, key, &sp);
		if (sp.line)
		{
			v = sp.value;
			ve = sp.value_end;
		}
	}
	len = (int)(ve - v);
	if (len > size - 1)
		len = size - 1;
	memcpy(buf, v, len);
	buf[len] = 0;
	free(text);
	return len;
}

int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
	char buf[256];
	if (GetPrivateProfileString(section, key, "", buf, sizeof buf, file) == 0)
		return def;
	return (int)strtol(buf, NULL, 10);
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
	char *path = fix_path(file), *text;
	long n = 0;
	struct spot sp;
	FILE *f;
	text = load(path, &n);
	if (!text)
		text = strdup("");
	find(text, section, key, &sp);
	f = fopen(path, "wb");
	free(path);
	if (!f)
	{
		free(text);
		return 0;
	}
	if (sp.line)
	{
		fwrite(text, 1, sp.line - text, f);
		if (value)
			fprintf(f, "%s=%s\r\n", key, value);
		fputs(sp.line_end, f);
	}
	else if (!value)
		fputs(text, f);
	else if (sp.section)
	{
		fwrite(text, 1, sp.insert - text, f);
		if (sp.insert[-1] != '\n')
			fputs("\r\n", f);
		fprintf(f, "%s=%s\r\n", key, value);
		fputs(sp.insert, f);
	}
	else
	{
		fputs(text, f);
		if (n > 0 && text[n - 1] != '\n')
			fputs("\r\n", f);
		fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, value);
	}
	fclose(f);
	free(text);
	return 1;
}

void OutputDebugString(const char *message)
{
	fprintf(stderr, "%s\n", message ? message : "");
}
