/* Stand-in for the parts of Windows' netapi32.dll that the programs call, built as libnetapi32.so
 * for Mono, answered from this machine: its accounts (passwd) and groups (group) for
 * \\<this machine's name>, the machine itself as the only computer, and no domains or domain
 * controllers. Each call returns one malloc'd buffer, the records followed by their UTF-16 strings,
 * that NetApiBufferFree frees. */
#include <grp.h>
#include <pwd.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include <glib.h>

#define ERROR_BAD_NETPATH 53
#define ERROR_NO_BROWSER_SERVERS_FOUND 6118
#define SV_TYPE_NT 0x1000
#define PLATFORM_ID_NT 500

typedef uint16_t WCHAR;

static int this_machine(const WCHAR *server)
{
	char host[256] = "", *name = server ? g_utf16_to_utf8(server, -1, NULL, NULL, NULL) : NULL;
	int yes;

	gethostname(host, sizeof host - 1);
	yes = !name || !name[strspn(name, "\\")] || !strcasecmp(name + strspn(name, "\\"), host);
	g_free(name);
	return yes;
}

/* Records of `slots` pointer-sized fields; the name goes into slot `at`, an empty string into the
 * other slots, or the number `number` where it is not zero. */
static void *records(GPtrArray *names, int slots, int at, uintptr_t number)
{
	size_t size = names->len * slots * sizeof(uintptr_t);
	char *buffer, *text;

	for (guint i = 0; i < names->len; i++)
		size += (strlen(names->pdata[i]) + slots) * sizeof(WCHAR);
	buffer = malloc(size);
	text = buffer + names->len * slots * sizeof(uintptr_t);
	for (guint i = 0; i < names->len; i++) {
		uintptr_t *record = (uintptr_t *)buffer + i * slots;
		for (int slot = 0; slot < slots; slot++) {
			glong n = 0;
			gunichar2 *w = g_utf8_to_utf16(slot == at ? names->pdata[i] : "", -1, NULL, &n, NULL);
			if (slot != at && number) {
				record[slot] = number;
			} else {
				record[slot] = (uintptr_t)text;
				memcpy(text, w, (n + 1) * sizeof(WCHAR));
				text += (n + 1) * sizeof(WCHAR);
			}
			g_free(w);
		}
	}
	return buffer;
}

static int answer(GPtrArray *names, int slots, int at, uintptr_t number, void **buffer,
	int *entries, int *total, int error)
{
	int count = names->len;

	*buffer = count ? records(names, slots, at, number) : NULL;
	*entries = *total = count;
	g_ptr_array_free(names, TRUE);
	return count || !error ? 0 : error;
}

static GPtrArray *groups(const WCHAR *server)
{
	GPtrArray *names = g_ptr_array_new_with_free_func(g_free);
	struct group *g;

	if (this_machine(server)) {
		setgrent();
		while ((g = getgrent()))
			g_ptr_array_add(names, g_strdup(g->gr_name));
		endgrent();
	}
	return names;
}

int NetUserEnum(const WCHAR *server, int level, int filter, void **buffer, int prefmaxlen,
	int *entries, int *total, int *resume)
{
	GPtrArray *names = g_ptr_array_new_with_free_func(g_free);
	struct passwd *p;
	int here = this_machine(server);

	if (here) {
		setpwent();
		while ((p = getpwent()))
			g_ptr_array_add(names, g_strdup(p->pw_name));
		endpwent();
	}
	*resume = 0;
	return answer(names, 1, 0, 0, buffer, entries, total, here ? 0 : ERROR_BAD_NETPATH);
}

int NetLocalGroupEnum(const WCHAR *server, int level, void **buffer, int prefmaxlen,
	int *entries, int *total, int *resume)
{
	*resume = 0;
	return answer(groups(server), 2, 0, 0, buffer, entries, total, this_machine(server) ? 0 : ERROR_BAD_NETPATH);
}

int NetGroupEnum(const WCHAR *server, int level, void **buffer, int prefmaxlen,
	int *entries, int *total, int *resume)
{
	return NetLocalGroupEnum(server, level, buffer, prefmaxlen, entries, total, resume);
}

int NetServerEnum(const WCHAR *server, int level, void **buffer, int prefmaxlen,
	int *entries, int *total, unsigned type, const WCHAR *domain, int *resume)
{
	GPtrArray *names = g_ptr_array_new_with_free_func(g_free);
	char host[256] = "";

	if (type == SV_TYPE_NT && !domain) {
		gethostname(host, sizeof host - 1);
		g_ptr_array_add(names, g_strdup(host));
	}
	return answer(names, 2, 1, PLATFORM_ID_NT, buffer, entries, total, ERROR_NO_BROWSER_SERVERS_FOUND);
}

int NetApiBufferFree(void *buffer)
{
	free(buffer);
	return 0;
}
