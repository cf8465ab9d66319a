/*
 * Stands in for kernel32.dll (Windows base services) on Linux under Mono.
 *
 * LCMapString maps width, kana and Chinese script for the standard plug-in's ${string:...}
 * (007 StringEvaluator.cs): ICU's transliterators do width and kana, OpenCC's s2t and t2s
 * configurations do simplified and traditional Chinese. The locale is not consulted.
 *
 * For the window program (003 Win32/Kernel): EnumSystemCodePages names each Windows code page
 * that iconv here can convert; GetCurrentThreadId gives the calling thread's id.
 */
#define _GNU_SOURCE
#include <iconv.h>
#include <pthread.h>
#include <stdio.h>
#include <unistd.h>
#include <stdlib.h>
#include <string.h>
#include <opencc.h>
#include <unicode/ustring.h>
#include <unicode/utrans.h>

typedef unsigned int DWORD;

enum {
	LCMAP_HIRAGANA = 0x00100000,
	LCMAP_KATAKANA = 0x00200000,
	LCMAP_HALFWIDTH = 0x00400000,
	LCMAP_FULLWIDTH = 0x00800000,
	LCMAP_SIMPLIFIED_CHINESE = 0x02000000,
	LCMAP_TRADITIONAL_CHINESE = 0x04000000,
};

/* Each flag in the order it is applied, with the ICU transliterator or OpenCC configuration
 * that does it. */
static const struct {
	DWORD flag;
	const char *icu;
	const char *opencc;
} maps[] = {
	{ LCMAP_HIRAGANA, "Katakana-Hiragana", NULL },
	{ LCMAP_KATAKANA, "Hiragana-Katakana", NULL },
	{ LCMAP_FULLWIDTH, "Halfwidth-Fullwidth", NULL },
	{ LCMAP_HALFWIDTH, "Fullwidth-Halfwidth", NULL },
	{ LCMAP_SIMPLIFIED_CHINESE, NULL, "t2s.json" },
	{ LCMAP_TRADITIONAL_CHINESE, NULL, "s2t.json" },
};
#define MAP_COUNT (sizeof maps / sizeof maps[0])

/* Opened once and kept; the lock also keeps one call at a time on each. */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static UTransliterator *transliterators[MAP_COUNT];
static opencc_t converters[MAP_COUNT];

static int flags_known(DWORD flags)
{
	size_t i;
	for (i = 0; i < MAP_COUNT; i++)
		flags &= ~maps[i].flag;
	return flags == 0;
}

/* Converts *text (UTF-16, *length units, malloc'd) through one ICU transliterator. */
static int transliterate(size_t i, UChar **text, int32_t *length)
{
	UErrorCode status = U_ZERO_ERROR;
	int32_t limit = *length, capacity = *length * 2 + 16;
	UChar *grown;

	if (transliterators[i] == NULL) {
		UChar id[64];
		u_uastrcpy(id, maps[i].icu);
		transliterators[i] = utrans_openU(id, -1, UTRANS_FORWARD, NULL, 0, NULL, &status);
		if (U_FAILURE(status))
			return 0;
	}
	for (;;) {
		if ((grown = realloc(*text, capacity * sizeof(UChar))) == NULL)
			return 0;
		*text = grown;
		status = U_ZERO_ERROR;
		int32_t used = *length, end = limit;
		utrans_transUChars(transliterators[i], *text, &used, capacity, 0, &end, &status);
		if (status != U_BUFFER_OVERFLOW_ERROR) {
			*length = used;
			return U_SUCCESS(status);
		}
		capacity *= 2;
	}
}

/* Converts *text through one OpenCC configuration, by way of UTF-8. */
static int convert_chinese(size_t i, UChar **text, int32_t *length)
{
	UErrorCode status = U_ZERO_ERROR;
	int32_t size = 0;
	char *utf8, *converted;
	UChar *back;

	if (converters[i] == NULL) {
		converters[i] = opencc_open(maps[i].opencc);
		if (converters[i] == (opencc_t) -1) {
			converters[i] = NULL;
			return 0;
		}
	}
	u_strToUTF8(NULL, 0, &size, *text, *length, &status);
	if ((utf8 = malloc(size + 1)) == NULL)
		return 0;
	status = U_ZERO_ERROR;
	u_strToUTF8(utf8, size + 1, &size, *text, *length, &status);
	converted = opencc_convert_utf8(converters[i], utf8, size);
	free(utf8);
	if (converted == NULL)
		return 0;
	status = U_ZERO_ERROR;
	u_strFromUTF8(NULL, 0, &size, converted, -1, &status);
	if ((back = malloc((size + 1) * sizeof(UChar))) == NULL) {
		opencc_convert_utf8_free(converted);
		return 0;
	}
	status = U_ZERO_ERROR;
	u_strFromUTF8(back, size + 1, &size, converted, -1, &status);
	opencc_convert_utf8_free(converted);
	free(*text);
	*text = back;
	*length = size;
	return U_SUCCESS(status);
}

/* Applies every mapping that flags name to *text, in the order of maps. */
static int map_text(DWORD flags, UChar **text, int32_t *length)
{
	size_t i;
	int ok = 1;

	pthread_mutex_lock(&lock);
	for (i = 0; ok && i < MAP_COUNT; i++)
		if (flags & maps[i].flag)
			ok = maps[i].icu != NULL ? transliterate(i, text, length) : convert_chinese(i, text, length);
	pthread_mutex_unlock(&lock);
	return ok;
}

/* The Unicode form: cchSrc and cchDest count UTF-16 units. With cchSrc -1 the source ends at
 * its NUL and the result, terminated, counts it. cchDest 0 asks for the size; a buffer too
 * small gets what fits and the answer 0. */
int LCMapStringW(DWORD locale, DWORD flags, const UChar *src, int cchSrc, UChar *dst, int cchDest)
{
	int32_t length = cchSrc < 0 ? u_strlen(src) : cchSrc;
	int terminated = cchSrc < 0, result, fit;
	UChar *text;

	if (src == NULL || cchDest < 0 || !flags_known(flags))
		return 0;
	if ((text = malloc((length + 1) * sizeof(UChar))) == NULL)
		return 0;
	u_memcpy(text, src, length);
	if (!map_text(flags, &text, &length)) {
		free(text);
		return 0;
	}
	result = length + terminated;
	if (cchDest == 0) {
		free(text);
		return result;
	}
	fit = result <= cchDest ? length : cchDest - terminated;
	if (fit > 0 && fit < length && U16_IS_LEAD(text[fit - 1]))
		fit--;
	u_memcpy(dst, text, fit);
	if (terminated)
		dst[fit] = 0;
	free(text);
	return result <= cchDest ? result : 0;
}

/* Windows code pages whose iconv names are not "CP" and the number. */
static const struct {
	int number;
	const char *name;
} named_pages[] = {
	{ 1200, "UTF-16LE" }, { 1201, "UTF-16BE" }, { 10000, "MACINTOSH" },
	{ 10029, "MAC-CENTRALEUROPE" }, { 10079, "MAC-IS" }, { 12000, "UTF-32LE" },
	{ 12001, "UTF-32BE" }, { 20127, "US-ASCII" }, { 20866, "KOI8-R" }, { 20932, "EUC-JP" },
	{ 20936, "GB2312" }, { 21866, "KOI8-U" }, { 28591, "ISO-8859-1" }, { 28592, "ISO-8859-2" },
	{ 28593, "ISO-8859-3" }, { 28594, "ISO-8859-4" }, { 28595, "ISO-8859-5" },
	{ 28596, "ISO-8859-6" }, { 28597, "ISO-8859-7" }, { 28598, "ISO-8859-8" },
	{ 28599, "ISO-8859-9" }, { 28603, "ISO-8859-13" }, { 28605, "ISO-8859-15" },
	{ 50220, "ISO-2022-JP" }, { 50221, "ISO-2022-JP" }, { 50222, "ISO-2022-JP" },
	{ 50225, "ISO-2022-KR" }, { 51932, "EUC-JP" }, { 51936, "EUC-CN" }, { 51949, "EUC-KR" },
	{ 52936, "HZ-GB-2312" }, { 54936, "GB18030" }, { 65000, "UTF-7" }, { 65001, "UTF-8" },
};

static int converts(const char *name)
{
	iconv_t cd = iconv_open("UTF-8", name);

	if (cd == (iconv_t) -1)
		return 0;
	iconv_close(cd);
	return 1;
}

/* The callback takes the number as a decimal string (UTF-8, the delegate's default) and stops
 * the listing by returning FALSE. Installed and supported are the same here. */
int EnumSystemCodePages(int (*callback)(const char *), DWORD flags)
{
	char name[32];
	int number;
	size_t i;

	for (number = 1; number < 65536; number++) {
		snprintf(name, sizeof name, "CP%d", number);
		if (converts(name) && !callback(name + 2))
			return 1;
	}
	for (i = 0; i < sizeof named_pages / sizeof named_pages[0]; i++) {
		snprintf(name, sizeof name, "%d", named_pages[i].number);
		if (converts(named_pages[i].name) && !callback(name))
			return 1;
	}
	return 1;
}

int GetCurrentThreadId(void)
{
	return (int) gettid();
}
