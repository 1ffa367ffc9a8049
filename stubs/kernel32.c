/* Stand-in for two functions of Windows' kernel32.dll, loaded into mono with LD_PRELOAD.
 * The user's nation is the region of the process's locale (LC_ALL, else LANG: en_US.UTF-8 is US). */
#include <stdlib.h>
#include <string.h>

#define GEOCLASS_NATION 16
#define GEOID_NOT_AVAILABLE -1
#define LOCALE_ICOUNTRY 0x5
#define LOCALE_RETURN_NUMBER 0x20000000

static const struct
{
	const char *region;
	int geoId;
	int lcid;
	int country;
} s_Nations[] = {
	{ "US", 244, 0x0409, 1 },
	{ "CA", 39, 0x0c0c, 2 },
	{ "MX", 166, 0x080a, 52 },
	{ "KR", 134, 0x0412, 82 },
	{ "DE", 94, 0x0407, 49 },
};

#define NATIONS (sizeof(s_Nations) / sizeof(s_Nations[0]))

int GetUserGeoID(int geoClass)
{
	const char *locale = getenv("LC_ALL");
	if (locale == NULL || *locale == '\0')
		locale = getenv("LANG");
	const char *region = locale ? strchr(locale, '_') : NULL;
	if (geoClass != GEOCLASS_NATION || region == NULL)
		return GEOID_NOT_AVAILABLE;
	for (size_t i = 0; i < NATIONS; i++)
		if (strncmp(region + 1, s_Nations[i].region, 2) == 0 && strchr(".@", region[3]) != NULL)
			return s_Nations[i].geoId;
	return GEOID_NOT_AVAILABLE;
}

int GetLocaleInfo(int lcid, unsigned int lcType, void *data, int size)
{
	int country = 0;
	if (lcType == (LOCALE_ICOUNTRY | LOCALE_RETURN_NUMBER))
		for (size_t i = 0; i < NATIONS; i++)
			if (s_Nations[i].lcid == lcid)
				country = s_Nations[i].country;
	if (data != NULL && size >= (int)sizeof(int))
		memcpy(data, &country, sizeof(int));
	return country != 0 ? (int)sizeof(int) : 0;
}
