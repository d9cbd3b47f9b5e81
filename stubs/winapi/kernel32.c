/* Stand-in for the parts of Windows' KERNEL32.DLL that the programs call, built as libkernel32.so
 * for Mono: the ini-file profile strings (UTF-16), kept by GLib's GKeyFile, and FormatMessage for
 * the error codes that these stand-ins set. Errors go to errno, where Mono's SetLastError reads
 * them. */
#include <errno.h>
#include <stdint.h>
#include <string.h>
#include <glib.h>

typedef uint16_t WCHAR;

static char *utf8(const WCHAR *s)
{
	return s ? g_utf16_to_utf8(s, -1, NULL, NULL, NULL) : NULL;
}

static void append(GArray *out, const char *s)
{
	glong n = 0;
	gunichar2 *w = g_utf8_to_utf16(s, -1, NULL, &n, NULL);
	g_array_append_vals(out, w, n);
	g_free(w);
}

/* A null section lists the sections, a null key the keys of a section, each ending in a null, with
 * one more null at the end; a cut list returns size-2, a cut value size-1. */
int GetPrivateProfileStringW(const WCHAR *section, const WCHAR *key, const WCHAR *def,
	WCHAR *buf, int size, const WCHAR *file)
{
	char *path = utf8(file), *sec = utf8(section), *k = utf8(key);
	GKeyFile *kf = g_key_file_new();
	GArray *out = g_array_new(FALSE, FALSE, sizeof(WCHAR));
	WCHAR zero = 0;
	int n, list = !sec || !k;

	g_key_file_load_from_file(kf, path, G_KEY_FILE_KEEP_COMMENTS, NULL);
	if (list) {
		gchar **names = sec ? g_key_file_get_keys(kf, sec, NULL, NULL) : g_key_file_get_groups(kf, NULL);
		for (gchar **p = names; p && *p; p++) {
			append(out, *p);
			g_array_append_val(out, zero);
		}
		g_strfreev(names);
	} else {
		gchar *v = g_key_file_get_value(kf, sec, k, NULL);
		char *d = utf8(def);
		append(out, v ? v : d ? d : "");
		g_free(v);
		g_free(d);
	}

	n = out->len;
	if (size <= list) {
		n = 0;
	} else if (n > size - 1 - list) {
		n = size - 1 - list;
		memcpy(buf, out->data, n * sizeof(WCHAR));
		buf[n] = 0;
		if (list)
			buf[n + 1] = 0;
	} else {
		memcpy(buf, out->data, n * sizeof(WCHAR));
		buf[n] = 0;
	}
	g_array_free(out, TRUE);
	g_key_file_free(kf);
	g_free(path);
	g_free(sec);
	g_free(k);
	return n;
}

/* A null key deletes the section, a null value the key. */
int WritePrivateProfileStringW(const WCHAR *section, const WCHAR *key, const WCHAR *value,
	const WCHAR *file)
{
	char *path = utf8(file), *sec = utf8(section), *k = utf8(key), *v = utf8(value);
	GKeyFile *kf = g_key_file_new();
	GError *error = NULL;
	int ok = 0, code = 87; /* ERROR_INVALID_PARAMETER */

	if (sec && path) {
		g_key_file_load_from_file(kf, path, G_KEY_FILE_KEEP_COMMENTS, NULL);
		if (!k)
			g_key_file_remove_group(kf, sec, NULL);
		else if (!v)
			g_key_file_remove_key(kf, sec, k, NULL);
		else
			g_key_file_set_value(kf, sec, k, v);
		ok = g_key_file_save_to_file(kf, path, &error);
		/* ERROR_PATH_NOT_FOUND, else ERROR_ACCESS_DENIED */
		code = ok ? 0 : error->code == G_FILE_ERROR_NOENT ? 3 : 5;
		g_clear_error(&error);
	}
	g_key_file_free(kf);
	g_free(path);
	g_free(sec);
	g_free(k);
	g_free(v);
	errno = code;
	return ok;
}

static const struct { int code; const char *text; } messages[] = {
	{ 3, "The system cannot find the path specified." },
	{ 5, "Access is denied." },
	{ 53, "The network path was not found." },
	{ 87, "The parameter is incorrect." },
	{ 122, "The data area passed to a system call is too small." },
	{ 1332, "No mapping between account names and security IDs was done." },
	{ 1337, "The security ID structure is invalid." },
};

int FormatMessage(int flags, const void *source, int id, int language, char *buf, int size, void *args)
{
	for (size_t i = 0; i < sizeof messages / sizeof messages[0]; i++) {
		if (messages[i].code == id && size > 0) {
			g_snprintf(buf, size, "%s\r\n", messages[i].text);
			return strlen(buf);
		}
	}
	errno = 317; /* ERROR_MR_MID_NOT_FOUND */
	return 0;
}
