/* Stand-in for the parts of Windows' advapi32.dll that the programs call, built as libadvapi32.so
 * for Mono (CharSet.Auto strings are UTF-8 there): a string SID to a binary SID in malloc'd memory,
 * and the names of the well-known SIDs that the programs look up. Errors go to errno, where Mono's
 * SetLastError reads them. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int ConvertStringSidToSid(const char *text, unsigned char **sid)
{
	unsigned long long authority;
	uint32_t sub[15];
	int n = 0;
	const char *p;
	char *end;

	if (!text || strncmp(text, "S-1-", 4) || !(*(p = text + 4) >= '0' && *p <= '9'))
		goto invalid;
	authority = strtoull(p, &end, 10);
	for (p = end; *p == '-' && n < 15; p = end) {
		if (!(p[1] >= '0' && p[1] <= '9'))
			goto invalid;
		sub[n++] = strtoul(p + 1, &end, 10);
	}
	if (*p || n == 0)
		goto invalid;
	*sid = malloc(8 + 4 * n);
	(*sid)[0] = 1;
	(*sid)[1] = n;
	for (int i = 0; i < 6; i++)
		(*sid)[2 + i] = authority >> (8 * (5 - i));
	memcpy(*sid + 8, sub, 4 * n);
	return 1;
invalid:
	errno = 1337; /* ERROR_INVALID_SID */
	return 0;
}

static const char *known[][3] = {
	{ "S-1-1-0", "", "Everyone" },
	{ "S-1-5-18", "NT AUTHORITY", "SYSTEM" },
	{ "S-1-5-19", "NT AUTHORITY", "LOCAL SERVICE" },
	{ "S-1-5-20", "NT AUTHORITY", "NETWORK SERVICE" },
};

/* Sizes are in characters with the null; too small a buffer fails with ERROR_INSUFFICIENT_BUFFER
 * and gives the sizes needed. */
int LookupAccountSid(const char *system, const unsigned char *sid, char *name, uint32_t *cbName,
	char *domain, uint32_t *cbDomain, int *use)
{
	char text[200];
	unsigned long long authority = 0;
	int len;

	for (int i = 0; i < 6; i++)
		authority = authority << 8 | sid[2 + i];
	len = snprintf(text, sizeof text, "S-%d-%llu", sid[0], authority);
	for (int i = 0; i < sid[1]; i++) {
		uint32_t sub;
		memcpy(&sub, sid + 8 + 4 * i, 4);
		len += snprintf(text + len, sizeof text - len, "-%u", sub);
	}
	for (size_t i = 0; i < sizeof known / sizeof known[0]; i++) {
		uint32_t nlen = strlen(known[i][2]), dlen = strlen(known[i][1]);
		if (strcmp(text, known[i][0]))
			continue;
		if (*cbName <= nlen || *cbDomain <= dlen) {
			*cbName = nlen + 1;
			*cbDomain = dlen + 1;
			errno = 122; /* ERROR_INSUFFICIENT_BUFFER */
			return 0;
		}
		strcpy(name, known[i][2]);
		strcpy(domain, known[i][1]);
		*cbName = nlen;
		*cbDomain = dlen;
		*use = 5; /* SidTypeWellKnownGroup */
		return 1;
	}
	errno = 1332; /* ERROR_NONE_MAPPED */
	return 0;
}
