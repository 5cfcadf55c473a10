/*
 * Stand-in for the one Windows kernel32 call this program makes, GetPrivateProfileString,
 * for machines without Windows. Mono loads it as libkernel32.so from beside the exe.
 * It reads the named INI file for real: [section] headers and key=value lines, names
 * compared without regard to case, spaces around names and values ignored.
 */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
	char *end;
	while (isspace((unsigned char)*s))
		s++;
	end = s + strlen(s);
	while (end > s && isspace((unsigned char)end[-1]))
		*--end = '\0';
	return s;
}

/* Copies at most size-1 characters of the value (or of def) into ret and returns the count. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
			    char *ret, int size, const char *path)
{
	char line[1024];
	const char *value = def ? def : "";
	char found[1024];
	int in_section = 0, n;
	FILE *f = path ? fopen(path, "r") : NULL;

	if (f) {
		while (fgets(line, sizeof line, f)) {
			char *s = trim(line), *eq;
			if (*s == '[') {
				char *close = strchr(s, ']');
				if (close)
					*close = '\0';
				in_section = strcasecmp(trim(s + 1), section) == 0;
			} else if (in_section && *s != ';' && (eq = strchr(s, '='))) {
				*eq = '\0';
				if (strcasecmp(trim(s), key) == 0) {
					strncpy(found, trim(eq + 1), sizeof found - 1);
					found[sizeof found - 1] = '\0';
					value = found;
					break;
				}
			}
		}
		fclose(f);
	}
	if (size <= 0)
		return 0;
	n = (int)strlen(value);
	if (n > size - 1)
		n = size - 1;
	memcpy(ret, value, n);
	ret[n] = '\0';
	return n;
}
