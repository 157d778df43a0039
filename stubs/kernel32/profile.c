/*
 * Stand-in for kernel32's GetPrivateProfileStringW and WritePrivateProfileStringW, which Mono
 * lacks. AppConfiguration imports them from "kernel32" with CharSet.Unicode, so the strings
 * arrive as UTF-16; AppConfiguration.dll.config maps "kernel32" to this library. The file is
 * read and written as UTF-8.
 *
 * As Windows does: section and key names match case-insensitively, names and values are trimmed
 * and a value in matching quotes loses them, lines without '=' are ignored, a missing file,
 * section or key reads as the default, and a write replaces the key's line, adds the key at the
 * end of its section, or adds the section (and the file) when missing. '\' separates folders.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <uchar.h>

static char *to_utf8(const char16_t *s)
{
	size_t n = 0, i = 0;
	char *out;
	if (!s)
		return NULL;
	while (s[n])
		n++;
	out = malloc(n * 3 + 1);
	for (size_t j = 0; j < n; j++) {
		unsigned c = s[j];
		if (c >= 0xD800 && c < 0xDC00 && j + 1 < n && s[j + 1] >= 0xDC00 && s[j + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++j] - 0xDC00);
		if (c < 0x80)
			out[i++] = c;
		else if (c < 0x800) {
			out[i++] = 0xC0 | c >> 6;
			out[i++] = 0x80 | (c & 0x3F);
		} else if (c < 0x10000) {
			out[i++] = 0xE0 | c >> 12;
			out[i++] = 0x80 | (c >> 6 & 0x3F);
			out[i++] = 0x80 | (c & 0x3F);
		} else {
			out[i++] = 0xF0 | c >> 18;
			out[i++] = 0x80 | (c >> 12 & 0x3F);
			out[i++] = 0x80 | (c >> 6 & 0x3F);
			out[i++] = 0x80 | (c & 0x3F);
		}
	}
	out[i] = 0;
	return out;
}

/* Copies n bytes of UTF-8 into out as UTF-16, at most size - 1 units and a terminating 0. */
static int from_utf8(const char *s, size_t n, char16_t *out, int size)
{
	int i = 0;
	const unsigned char *p = (const unsigned char *)s, *end = p + n;
	while (p < end) {
		unsigned c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (more)
			c &= 0x3F >> more;
		while (more-- && p < end)
			c = c << 6 | (*p++ & 0x3F);
		if (c >= 0x10000) {
			if (i + 2 > size - 1)
				break;
			out[i++] = 0xD800 + ((c - 0x10000) >> 10);
			out[i++] = 0xDC00 + ((c - 0x10000) & 0x3FF);
		} else {
			if (i + 1 > size - 1)
				break;
			out[i++] = c;
		}
	}
	out[i] = 0;
	return i;
}

static char *read_file(const char *path)
{
	FILE *f = fopen(path, "rb");
	char *text;
	long n;
	if (!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	n = ftell(f);
	fseek(f, 0, SEEK_SET);
	text = malloc(n + 1);
	n = fread(text, 1, n, f);
	text[n] = 0;
	fclose(f);
	if (n >= 3 && memcmp(text, "\xEF\xBB\xBF", 3) == 0)
		memmove(text, text + 3, n - 2);
	return text;
}

static char *path_of(const char16_t *file)
{
	char *path = to_utf8(file);
	for (char *c = path; c && *c; c++)
		if (*c == '\\')
			*c = '/';
	return path;
}

static void trim(const char **from, const char **to)
{
	while (*from < *to && isspace((unsigned char)**from))
		(*from)++;
	while (*to > *from && isspace((unsigned char)(*to)[-1]))
		(*to)--;
}

static int same(const char *from, const char *to, const char *name)
{
	return (size_t)(to - from) == strlen(name) && strncasecmp(from, name, to - from) == 0;
}

/*
 * Looks for the key in the section. Points line and line_end at the key's line (without its line
 * break), value and value_end at its value, and insert at the end of the section's last
 * non-blank line (after its line break). Returns 0 when the section is missing, 1 when only the
 * section is there, 2 when the key is there too.
 */
static int find(const char *text, const char *section, const char *key, const char **line, const char **line_end,
		const char **value, const char **value_end, const char **insert)
{
	int found = 0, inside = 0;
	const char *p = text;
	while (*p) {
		const char *start = p, *end = p + strcspn(p, "\r\n"), *from = start, *to = end;
		p = end;
		if (*p == '\r')
			p++;
		if (*p == '\n')
			p++;
		trim(&from, &to);
		if (from < to && *from == '[') {
			const char *close = memchr(from, ']', to - from);
			from++;
			to = close ? close : to;
			trim(&from, &to);
			inside = same(from, to, section);
			if (inside && !found) {
				found = 1;
				*insert = p;
			}
			continue;
		}
		if (!inside)
			continue;
		if (from < to)
			*insert = p;
		const char *eq = memchr(from, '=', to - from);
		if (!eq || found == 2)
			continue;
		const char *k_to = eq, *v_from = eq + 1;
		trim(&from, &k_to);
		if (!same(from, k_to, key))
			continue;
		trim(&v_from, &to);
		if (to - v_from >= 2 && (*v_from == '"' || *v_from == '\'') && to[-1] == *v_from) {
			v_from++;
			to--;
		}
		found = 2;
		*line = start;
		*line_end = end;
		*value = v_from;
		*value_end = to;
	}
	return found;
}

int GetPrivateProfileStringW(const char16_t *section, const char16_t *key, const char16_t *def, char16_t *ret, int size,
		const char16_t *file)
{
	char *s = to_utf8(section), *k = to_utf8(key), *d = to_utf8(def), *path = path_of(file);
	char *text = s && k && path ? read_file(path) : NULL;
	const char *line, *line_end, *value = d ? d : "", *value_end = value + strlen(value), *insert;
	int n = 0;
	if (text && find(text, s, k, &line, &line_end, &value, &value_end, &insert) < 2) {
		value = d ? d : "";
		value_end = value + strlen(value);
	}
	if (ret && size > 0)
		n = from_utf8(value, value_end - value, ret, size);
	free(s);
	free(k);
	free(d);
	free(path);
	free(text);
	return n;
}

int WritePrivateProfileStringW(const char16_t *section, const char16_t *key, const char16_t *value, const char16_t *file)
{
	char *s = to_utf8(section), *k = to_utf8(key), *v = to_utf8(value), *path = path_of(file);
	char *text = NULL;
	int ok = 0;
	if (s && k && v && path) {
		const char *line, *line_end, *val, *val_end, *insert, *nl;
		FILE *f;
		text = read_file(path);
		if (!text)
			text = calloc(1, 1);
		nl = strchr(text, '\n') && !strstr(text, "\r\n") ? "\n" : "\r\n";
		int found = find(text, s, k, &line, &line_end, &val, &val_end, &insert);
		size_t len = strlen(text);
		f = fopen(path, "wb");
		if (f) {
			if (found == 2) {
				fwrite(text, 1, line - text, f);
				fprintf(f, "%s=%s%s", k, v, line_end);
			} else if (found == 1) {
				int bare = insert > text && insert[-1] != '\n';
				fwrite(text, 1, insert - text, f);
				fprintf(f, "%s%s=%s%s%s", bare ? nl : "", k, v, nl, insert);
			} else {
				int bare = len > 0 && text[len - 1] != '\n';
				fprintf(f, "%s%s[%s]%s%s=%s%s", text, bare ? nl : "", s, nl, k, v, nl);
			}
			ok = fclose(f) == 0;
		}
	}
	free(s);
	free(k);
	free(v);
	free(path);
	free(text);
	return ok;
}

/* Mono may look the functions up with or without the "W" of CharSet.Unicode. */
int GetPrivateProfileString(const char16_t *, const char16_t *, const char16_t *, char16_t *, int, const char16_t *)
	__attribute__((alias("GetPrivateProfileStringW")));
int WritePrivateProfileString(const char16_t *, const char16_t *, const char16_t *, const char16_t *)
	__attribute__((alias("WritePrivateProfileStringW")));
