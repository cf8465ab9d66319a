/*
 * Stands in for mp3infp.dll (the library that reads audio files' types, tags and properties)
 * on Linux under Mono, for the media plug-in's MediaInfo (006 MediaInfo.cs).
 *
 * mp3infp_Load reads the file for real and keeps its values until the next load:
 * - its type by content (MP3, WAVE, AVI, VQF, Windows Media, OGG, APE; anything else fails);
 * - FILE, FEXT, PATH (the folder, ending in '/'), SIZ1, SIZK and SIZM (bytes, KB and MB, with
 *   thousands separators);
 * - through libtag's C API the tag fields INAM, IART, IPRD, ICMT, ICRD (year), IGNR and TRACK,
 *   and the audio properties AFMT and TIME ("m:ss (Nsec)");
 * - for an MP3, from the file's own bytes, the ID3v1 tag (INAM_v1 ... TRACK_v1) and the ID3v2
 *   tag (INAM_v2 ... TRACK_v2, ICOP_v2, ISFT_v2, COMP_v2, OART_v2, URL_v2), and which of the
 *   two the file has (mp3infp_mp3_GetTagType).
 * mp3infp_GetValue hands out the stand-in's own buffers, and an empty string for names it does
 * not know. mp3infp_ViewProp shows nothing and returns 0. Strings are UTF-8, as Mono marshals
 * CharSet.Ansi.
 */
#define _GNU_SOURCE
#include <iconv.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <taglib/tag_c.h>

/* The managed MediaType and TagTypes. */
enum { TYPE_UNKNOWN, TYPE_MP3, TYPE_WAV, TYPE_AVI, TYPE_VQF, TYPE_WMA, TYPE_OGG, TYPE_APE };
enum { TAG_ID3V1 = 1, TAG_ID3V2 = 2 };

static struct { char name[12]; char *value; } values[64];
static int count, type, tagTypes;

/* The ID3v1 genres, by number. */
static const char *const genres[] = {
	"Blues", "Classic Rock", "Country", "Dance", "Disco", "Funk", "Grunge", "Hip-Hop", "Jazz",
	"Metal", "New Age", "Oldies", "Other", "Pop", "R&B", "Rap", "Reggae", "Rock", "Techno",
	"Industrial", "Alternative", "Ska", "Death Metal", "Pranks", "Soundtrack", "Euro-Techno",
	"Ambient", "Trip-Hop", "Vocal", "Jazz-Funk", "Fusion", "Trance", "Classical", "Instrumental",
	"Acid", "House", "Game", "Sound Clip", "Gospel", "Noise", "Alternative Rock", "Bass", "Soul",
	"Punk", "Space", "Meditative", "Instrumental Pop", "Instrumental Rock", "Ethnic", "Gothic",
	"Darkwave", "Techno-Industrial", "Electronic", "Pop-Folk", "Eurodance", "Dream",
	"Southern Rock", "Comedy", "Cult", "Gangsta", "Top 40", "Christian Rap", "Pop/Funk", "Jungle",
	"Native American", "Cabaret", "New Wave", "Psychedelic", "Rave", "Showtunes", "Trailer",
	"Lo-Fi", "Tribal", "Acid Punk", "Acid Jazz", "Polka", "Retro", "Musical", "Rock & Roll",
	"Hard Rock", "Folk", "Folk Rock", "National Folk", "Swing", "Fast Fusion", "Bebop", "Latin",
	"Revival", "Celtic", "Bluegrass", "Avant-garde", "Gothic Rock", "Progressive Rock",
	"Psychedelic Rock", "Symphonic Rock", "Slow Rock", "Big Band", "Chorus", "Easy Listening",
	"Acoustic", "Humour", "Speech", "Chanson", "Opera", "Chamber Music", "Sonata", "Symphony",
	"Booty Bass", "Primus", "Porn Groove", "Satire", "Slow Jam", "Club", "Tango", "Samba",
	"Folklore", "Ballad", "Power Ballad", "Rhythmic Soul", "Freestyle", "Duet", "Punk Rock",
	"Drum Solo", "A Cappella", "Euro-House", "Dancehall", "Goa", "Drum & Bass", "Club-House",
	"Hardcore Techno", "Terror", "Indie", "Britpop", "Worldbeat", "Polsk Punk", "Beat",
	"Christian Gangsta Rap", "Heavy Metal", "Black Metal", "Crossover", "Contemporary Christian",
	"Christian Rock", "Merengue", "Salsa", "Thrash Metal", "Anime", "Jpop", "Synthpop",
	"Abstract", "Art Rock", "Baroque", "Bhangra", "Big Beat", "Breakbeat", "Chillout",
	"Downtempo", "Dub", "EBM", "Eclectic", "Electro", "Electroclash", "Emo", "Experimental",
	"Garage", "Global", "IDM", "Illbient", "Industro-Goth", "Jam Band", "Krautrock", "Leftfield",
	"Lounge", "Math Rock", "New Romantic", "Nu-Breakz", "Post-Punk", "Post-Rock", "Psytrance",
	"Shoegaze", "Space Rock", "Trop Rock", "World Music", "Neoclassical", "Audiobook",
	"Audio Theatre", "Neue Deutsche Welle", "Podcast", "Indie Rock", "G-Funk", "Dubstep",
	"Garage Rock", "Psybient"
};
#define GENRES (int)(sizeof genres / sizeof genres[0])

/* The ID3v2 frames answered, by their 2.3/2.4 and 2.2 ids. */
static const char *const frames[][3] = {
	{"TIT2", "TT2", "INAM_v2"}, {"TPE1", "TP1", "IART_v2"}, {"TALB", "TAL", "IPRD_v2"},
	{"COMM", "COM", "ICMT_v2"}, {"TYER", "TYE", "ICRD_v2"}, {"TDRC", "", "ICRD_v2"},
	{"TCON", "TCO", "IGNR_v2"}, {"TRCK", "TRK", "TRACK_v2"}, {"TCOP", "TCR", "ICOP_v2"},
	{"TSSE", "TSS", "ISFT_v2"}, {"TCOM", "TCM", "COMP_v2"}, {"TOPE", "TOA", "OART_v2"},
	{"WXXX", "WXX", "URL_v2"}
};

/* Keeps a value (malloc'd, taken over); empty ones are dropped. */
static void set(const char *name, char *value)
{
	if (value != NULL && *value != '\0' && count < 64) {
		snprintf(values[count].name, sizeof values[count].name, "%s", name);
		values[count++].value = value;
	} else
		free(value);
}

static void setf(const char *name, const char *format, ...)
{
	char *value;
	va_list args;
	va_start(args, format);
	if (vasprintf(&value, format, args) < 0)
		value = NULL;
	va_end(args);
	set(name, value);
}

/* A number with thousands separators, e.g. 12345 gives "12,345". */
static char *grouped(unsigned long long n)
{
	char digits[24], *result = malloc(32), *out = result;
	int length = sprintf(digits, "%llu", n);
	for (int i = 0; i < length; i++) {
		if (i > 0 && (length - i) % 3 == 0)
			*out++ = ',';
		*out++ = digits[i];
	}
	*out = '\0';
	return result;
}

/* Text in the given character set as UTF-8, up to its first NUL, without trailing blanks. */
static char *utf8(const char *charset, const unsigned char *text, size_t length)
{
	size_t size = length * 3 + 1;
	char *result = calloc(size, 1), *in = (char *)text, *out = result;
	iconv_t cd = iconv_open("UTF-8", charset);
	if (cd != (iconv_t)-1) {
		iconv(cd, &in, &length, &out, &size);
		iconv_close(cd);
	}
	for (size = strlen(result); size > 0 && result[size - 1] == ' '; )
		result[--size] = '\0';
	return result;
}

static unsigned long number(const unsigned char *bytes, int length, int bits)
{
	unsigned long n = 0;
	for (int i = 0; i < length; i++)
		n = (n << bits) | bytes[i];
	return n;
}

/* An ID3v2 genre "(17)", "(17)Rock" or "17" as its name. */
static char *genre(char *value)
{
	char *digits = value + (value[0] == '('), *end;
	long n = strtol(digits, &end, 10);
	if (end == digits || n < 0 || n >= GENRES)
		return value;
	if (digits != value && *end == ')' && end[1] != '\0')
		memmove(value, end + 1, strlen(end));
	else if (digits != value ? *end == ')' : *end == '\0') {
		free(value);
		value = strdup(genres[n]);
	}
	return value;
}

/* A frame's text as UTF-8; COMM skips its language and description, WXXX its description. */
static char *frameText(const char *id, const unsigned char *body, size_t length)
{
	static const char *const charsets[] = {"ISO-8859-1", "UTF-16", "UTF-16BE", "UTF-8"};
	int encoding = length > 0 ? body[0] : 4, wide = encoding == 1 || encoding == 2;
	size_t pos = 1;
	if (encoding > 3)
		return NULL;
	if (id[0] == 'C' || id[0] == 'W') {
		pos += id[0] == 'C' ? 3 : 0;
		while (pos + wide < length && (body[pos] || body[pos + wide]))
			pos += 1 + wide;
		pos += 1 + wide;
		encoding = id[0] == 'W' ? 0 : encoding;
	}
	if (pos > length)
		return NULL;
	char *value = utf8(charsets[encoding], body + pos, length - pos);
	return strcmp(id, "TCON") == 0 ? genre(value) : value;
}

/* The frames of an ID3v2 tag (without its header) of the given major version. */
static void readId3v2(const unsigned char *tag, size_t size, int version, int flags)
{
	int n = version == 2 ? 3 : 4, head = version == 2 ? 6 : 10;
	size_t pos = 0;
	if (flags & 0x40 && version > 2)
		pos = version == 3 ? 4 + number(tag, 4, 8) : number(tag, 4, 7);
	while (pos + head <= size && tag[pos] != 0) {
		const unsigned char *frame = tag + pos;
		size_t length = number(frame + n, n, version == 4 ? 7 : 8);
		pos += head + length;
		if (pos > size)
			break;
		for (size_t i = 0; i < sizeof frames / sizeof frames[0]; i++)
			if (strncmp((const char *)frame, frames[i][version == 2], n) == 0)
				set(frames[i][2], frameText(frames[i][0], frame + head, length));
	}
}

static void readId3v1(const unsigned char *tag)
{
	int track = tag[125] == 0 && tag[126] != 0;
	set("INAM_v1", utf8("ISO-8859-1", tag + 3, 30));
	set("IART_v1", utf8("ISO-8859-1", tag + 33, 30));
	set("IPRD_v1", utf8("ISO-8859-1", tag + 63, 30));
	set("ICRD_v1", utf8("ISO-8859-1", tag + 93, 4));
	set("ICMT_v1", utf8("ISO-8859-1", tag + 97, track ? 28 : 30));
	if (track)
		setf("TRACK_v1", "%d", tag[126]);
	if (tag[127] < GENRES)
		setf("IGNR_v1", "%s", genres[tag[127]]);
}

/* A valid MPEG audio frame header: sync, version, layer, bitrate and sample rate. */
static int mpegHeader(const unsigned char *b)
{
	return b[0] == 0xFF && (b[1] & 0xE0) == 0xE0 && (b[1] & 0x18) != 0x08 && (b[1] & 0x06) != 0
		&& (b[2] & 0xF0) != 0xF0 && (b[2] & 0xF0) != 0 && (b[2] & 0x0C) != 0x0C;
}

/* Type, tag values and audio properties through libtag. */
static void readTaglib(const char *path, const unsigned char *mpeg)
{
	static const char *const formats[] = {"", "", "WAVE", "AVI", "VQF", "Windows Media Audio",
		"Ogg", "Monkey's Audio"};
	static const char *const versions[] = {"2.5", "", "2", "1"};
	static const char *const modes[] = {"Stereo", "Joint Stereo", "Dual Channel", "Mono"};
	taglib_set_string_management_enabled(0);
	TagLib_File *file = type == TYPE_MP3 ? taglib_file_new_type(path, TagLib_File_MPEG)
		: taglib_file_new(path);
	if (file == NULL)
		return;
	TagLib_Tag *tag = taglib_file_is_valid(file) ? taglib_file_tag(file) : NULL;
	const TagLib_AudioProperties *properties = tag != NULL ? taglib_file_audioproperties(file) : NULL;
	if (tag != NULL) {
		set("INAM", taglib_tag_title(tag));
		set("IART", taglib_tag_artist(tag));
		set("IPRD", taglib_tag_album(tag));
		set("ICMT", taglib_tag_comment(tag));
		set("IGNR", taglib_tag_genre(tag));
		if (taglib_tag_year(tag) != 0)
			setf("ICRD", "%u", taglib_tag_year(tag));
		if (taglib_tag_track(tag) != 0)
			setf("TRACK", "%u", taglib_tag_track(tag));
	}
	if (properties != NULL) {
		int seconds = taglib_audioproperties_length(properties);
		int channels = taglib_audioproperties_channels(properties);
		char layout[16];
		snprintf(layout, sizeof layout, "%dch", channels);
		if (mpeg != NULL)
			setf("AFMT", "MPEG%s Layer%d %dkbps %dHz %s", versions[mpeg[1] >> 3 & 3], 4 - (mpeg[1] >> 1 & 3),
				taglib_audioproperties_bitrate(properties), taglib_audioproperties_samplerate(properties),
				modes[mpeg[3] >> 6]);
		else
			setf("AFMT", "%s %dkbps %dHz %s", formats[type], taglib_audioproperties_bitrate(properties),
				taglib_audioproperties_samplerate(properties),
				channels == 1 ? "Mono" : channels == 2 ? "Stereo" : layout);
		setf("TIME", "%d:%02d (%dsec)", seconds / 60, seconds % 60, seconds);
	}
	taglib_file_free(file);
}

int mp3infp_GetVer(void)
{
	return 0x0255;
}

int mp3infp_ViewProp(void *hWnd, const char *szFileName, int dwPage)
{
	return 0;
}

/* 0 on success; -1 when the file cannot be read or is of no type this library knows. */
int mp3infp_Load(void *hWnd, const char *szFileName)
{
	static const unsigned char asf[] = {0x30, 0x26, 0xB2, 0x75, 0x8E, 0x66, 0xCF, 0x11};
	unsigned char head[4096] = {0}, tail[128], *id3v2 = NULL, *mpeg = NULL;
	size_t id3v2Size = 0, got;
	struct stat info;
	FILE *file;
	char *path;

	while (count > 0)
		free(values[--count].value);
	type = TYPE_UNKNOWN;
	tagTypes = 0;
	if ((path = realpath(szFileName, NULL)) == NULL)
		return -1;
	if (stat(path, &info) != 0 || !S_ISREG(info.st_mode) || (file = fopen(path, "rb")) == NULL) {
		free(path);
		return -1;
	}
	got = fread(head, 1, 10, file);
	if (got == 10 && memcmp(head, "ID3", 3) == 0) {
		id3v2Size = number(head + 6, 4, 7);
		id3v2 = malloc(id3v2Size + 1);
		if (fread(id3v2, 1, id3v2Size, file) == id3v2Size) {
			tagTypes |= TAG_ID3V2;
			readId3v2(id3v2, id3v2Size, head[3], head[5]);
		}
		free(id3v2);
		if (head[5] & 0x10)
			fseek(file, 10, SEEK_CUR);
		got = 0;
	}
	got += fread(head + got, 1, sizeof head - got, file);
	for (size_t i = 0; i + 4 <= got && mpeg == NULL; i++)
		if (mpegHeader(head + i))
			mpeg = head + i;
	if (got >= 12 && memcmp(head, "RIFF", 4) == 0 && memcmp(head + 8, "WAVE", 4) == 0)
		type = TYPE_WAV;
	else if (got >= 12 && memcmp(head, "RIFF", 4) == 0 && memcmp(head + 8, "AVI ", 4) == 0)
		type = TYPE_AVI;
	else if (memcmp(head, "TWIN", 4) == 0)
		type = TYPE_VQF;
	else if (memcmp(head, asf, sizeof asf) == 0)
		type = TYPE_WMA;
	else if (memcmp(head, "OggS", 4) == 0)
		type = TYPE_OGG;
	else if (memcmp(head, "MAC ", 4) == 0)
		type = TYPE_APE;
	else if (tagTypes & TAG_ID3V2 || (mpeg != NULL && mpeg == head))
		type = TYPE_MP3;
	if (type == TYPE_MP3 && info.st_size >= 128 && fseek(file, -128, SEEK_END) == 0
		&& fread(tail, 1, 128, file) == 128 && memcmp(tail, "TAG", 3) == 0) {
		tagTypes |= TAG_ID3V1;
		readId3v1(tail);
	}
	fclose(file);
	if (type == TYPE_UNKNOWN) {
		while (count > 0)
			free(values[--count].value);
		free(path);
		return -1;
	}
	if (type != TYPE_MP3) {
		mpeg = NULL;
		tagTypes = 0;
	}
	char *name = strrchr(path, '/') + 1, *ext = strrchr(name, '.');
	setf("FILE", "%s", name);
	setf("FEXT", "%s", ext != NULL ? ext + 1 : "");
	setf("PATH", "%.*s", (int)(name - path), path);
	set("SIZ1", grouped(info.st_size));
	set("SIZK", grouped(info.st_size / 1024));
	set("SIZM", grouped(info.st_size / (1024 * 1024)));
	readTaglib(path, mpeg);
	free(path);
	return 0;
}

int mp3infp_GetType(void)
{
	return type;
}

/* The value of the name, or FALSE and an empty string; the buffer stays the stand-in's. */
int mp3infp_GetValue(const char *szValueName, char **buf)
{
	for (int i = 0; i < count; i++)
		if (strcmp(values[i].name, szValueName) == 0) {
			*buf = values[i].value;
			return 1;
		}
	*buf = "";
	return 0;
}

int mp3infp_mp3_GetTagType(void)
{
	return tagTypes;
}
