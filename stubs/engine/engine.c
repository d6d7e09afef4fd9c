/*
 * Stand-in for the native disc-burning engine (FoxBurner) that BelnoVex wraps, for machines
 * without the engine, a drive or the CDDB/freedb service. It implements only the entries that
 * BelnoVex calls, at the offsets Module1 reads:
 *   - the engine object, its callback block and the allocator (new, delete);
 *   - KString construction and text;
 *   - handle tables of directories, sessions, CD-Text, device capabilities and network tags,
 *     whose release refuses an unknown or already released handle;
 *   - the default tag provider: the disc in drive N is the TOC file named by the environment
 *     variable BELNOVEX_DRIVE<N>_TOC (frame offsets of the tracks, then the lead-out); its freedb
 *     disc ID is computed from it and the matches are read from the freedb (xmcd) files in the
 *     category folders of the folder named by BELNOVEX_FREEDB_DIR.
 * Entries that play the engine's part for the example and the tests (engine_*): a burn of given
 * files, an arrangement of given files, and a handle of a kind with the release counts.
 */
#include <dirent.h>
#include <libgen.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>

typedef uint16_t wchar16;

#pragma pack(push, 4)
typedef struct { wchar16 *text; int32_t length; } KString;
typedef struct { KString *first, *last, *end; } KStringVector;
typedef struct { KString category, artist, title, discid; KStringVector tracks; } DatabaseEntry;
typedef struct { DatabaseEntry *first, *last, *end; } DatabaseEntries;
typedef struct { int32_t result; DatabaseEntry entry; } DialogResult;
#pragma pack(pop)

#pragma pack(push, 1)
typedef struct { uint8_t year, month, day, hour, minute, second; } SFileDateTime;
typedef struct {
	wchar16 name[260], path[260], origin[260];
	int32_t address;
	int64_t size;
	SFileDateTime modified;
	uint8_t reserved1[8];
	int32_t attributes;
	SFileDateTime created;
	uint8_t reserved2[8];
	SFileDateTime accessed;
	uint8_t reserved3[8];
	void *userParam;
} SFileEntry;
#pragma pack(pop)

typedef struct Callbacks {
	int32_t hBurner;	/* GCHandle of the managed Burner */
	void (*OnProcess)(float, float, float, double, double, struct Callbacks *);
	void (*OnBurnFile)(const wchar16 *, struct Callbacks *);
	void (*OnFinalize)(struct Callbacks *);
	void (*OnStartVerify)(struct Callbacks *);
	void (*OnVerifyDone)(int, struct Callbacks *);
	void (*OnJobDone)(struct Callbacks *);
	int8_t (*OnCompareFilesForArrangement)(SFileEntry *, SFileEntry *, struct Callbacks *);
} Callbacks;

typedef struct FoxBurner { Callbacks *callbacks; struct FoxBurner *next; } FoxBurner;

_Static_assert(sizeof(KString) == 12, "KString is 12 bytes");
_Static_assert(sizeof(DatabaseEntry) == 72, "DatabaseEntry is 72 bytes");
_Static_assert(sizeof(DialogResult) == 76 && offsetof(DialogResult, entry) == 4, "DialogResult layout");
_Static_assert(offsetof(SFileEntry, address) == 1560 && offsetof(SFileEntry, size) == 1564, "SFileEntry layout");
_Static_assert(offsetof(SFileEntry, modified) == 1572 && offsetof(SFileEntry, attributes) == 1586, "SFileEntry layout");
_Static_assert(offsetof(SFileEntry, created) == 1590 && offsetof(SFileEntry, accessed) == 1604, "SFileEntry layout");
_Static_assert(offsetof(SFileEntry, userParam) == 1618 && sizeof(SFileEntry) == 1626, "SFileEntry layout");
_Static_assert(sizeof(Callbacks) == 64 && sizeof(FoxBurner) == 16, "Callbacks and FoxBurner sizes");

enum { RESULT_OK = 0, RESULT_INVALID_HANDLE = 1, RESULT_NO_DISC = 2, RESULT_NO_DATABASE = 3, RESULT_FILE = 4 };
enum { ATTRIBUTE_READONLY = 0x01, ATTRIBUTE_DIRECTORY = 0x10, SECTOR_SIZE = 2048 };

/* ---------------------------------------------------------------- allocator and strings */

void *new(uint32_t size) { return malloc(size ? size : 1); }
void delete(void *p) { free(p); }
void delete_sized(void *p, uint32_t size) { (void)size; free(p); }

static KString *kstring_set(KString *s, const wchar16 *text, int length)
{
	s->text = malloc((length + 1) * sizeof(wchar16));
	memcpy(s->text, text, length * sizeof(wchar16));
	s->text[length] = 0;
	s->length = length;
	return s;
}

static int wlen(const wchar16 *text) { int n = 0; while (text[n]) n++; return n; }

KString *jy(KString *s) { static const wchar16 empty = 0; return kstring_set(s, &empty, 0); }
KString *jy_copy(KString *s, const KString *source) { return kstring_set(s, source->text, source->length); }
KString *jy_wide(KString *s, const wchar16 *text) { return kstring_set(s, text, wlen(text)); }
const wchar16 *ka(const KString *s) { return s->text; }
static void kstring_free(KString *s) { free(s->text); s->text = NULL; s->length = 0; }

/* UTF-8 to UTF-16; at most max - 1 units and a terminating zero. Returns the length. */
static int utf8_to_wide(const char *in, wchar16 *out, int max)
{
	const unsigned char *p = (const unsigned char *)in;
	int n = 0;
	while (*p && n < max - 1) {
		uint32_t c = *p++;
		int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (extra) c &= 0x3F >> extra;
		for (; extra && (*p & 0xC0) == 0x80; extra--) c = (c << 6) | (*p++ & 0x3F);
		if (c >= 0x10000) {
			if (n + 2 >= max) break;
			c -= 0x10000;
			out[n++] = (wchar16)(0xD800 | (c >> 10));
			out[n++] = (wchar16)(0xDC00 | (c & 0x3FF));
		} else {
			out[n++] = (wchar16)c;
		}
	}
	out[n] = 0;
	return n;
}

static KString *kstring_from_utf8(KString *s, const char *text)
{
	int max = (int)strlen(text) + 1;
	wchar16 *buffer = malloc(max * sizeof(wchar16));
	int length = utf8_to_wide(text, buffer, max);
	kstring_set(s, buffer, length);
	free(buffer);
	return s;
}

/* ---------------------------------------------------------------- database entries */

static void entry_init(DatabaseEntry *e)
{
	jy(&e->category); jy(&e->artist); jy(&e->title); jy(&e->discid);
	e->tracks.first = e->tracks.last = e->tracks.end = NULL;
}

static KString *tracks_at(KStringVector *v, int index)
{
	while (v->last - v->first <= index) {
		if (v->last == v->end) {
			size_t count = v->last - v->first, capacity = count ? count * 2 : 8;
			v->first = realloc(v->first, capacity * sizeof(KString));
			v->last = v->first + count;
			v->end = v->first + capacity;
		}
		jy(v->last++);
	}
	return v->first + index;
}

static void entry_copy(DatabaseEntry *e, const DatabaseEntry *source)
{
	jy_copy(&e->category, &source->category); jy_copy(&e->artist, &source->artist);
	jy_copy(&e->title, &source->title); jy_copy(&e->discid, &source->discid);
	e->tracks.first = e->tracks.last = e->tracks.end = NULL;
	for (int i = 0; i < source->tracks.last - source->tracks.first; i++)
		jy_copy(tracks_at(&e->tracks, i), &source->tracks.first[i]);
}

/* Destroys a DatabaseEntry in place. */
void fi(DatabaseEntry *e)
{
	kstring_free(&e->category); kstring_free(&e->artist);
	kstring_free(&e->title); kstring_free(&e->discid);
	for (KString *t = e->tracks.first; t != e->tracks.last; t++) kstring_free(t);
	free(e->tracks.first);
	e->tracks.first = e->tracks.last = e->tracks.end = NULL;
}

DialogResult *jq(DialogResult *r, int result, const DatabaseEntry *e)
{
	r->result = result;
	if (e) entry_copy(&r->entry, e); else entry_init(&r->entry);
	return r;
}

int kf(const DialogResult *r) { return r->result; }
DatabaseEntry *kg(const DialogResult *r, DatabaseEntry *out) { entry_copy(out, &r->entry); return out; }

/* ---------------------------------------------------------------- engine objects */

static FoxBurner *s_engines;	/* live engines, the newest first */

FoxBurner *ki(FoxBurner *b)
{
	b->callbacks = NULL;
	b->next = s_engines;
	s_engines = b;
	return b;
}

void kj(FoxBurner *b)
{
	for (FoxBurner **p = &s_engines; *p; p = &(*p)->next)
		if (*p == b) { *p = b->next; break; }
}

void SetCallbacks(FoxBurner *b, Callbacks *callbacks) { b->callbacks = callbacks; }

/* ---------------------------------------------------------------- handle tables */

enum { KIND_DIRECTORY, KIND_SESSION, KIND_CDTEXT, KIND_CAPABILITIES, KIND_TAGS, KIND_COUNT };
typedef struct { int used; DatabaseEntry tags; } Slot;
typedef struct { Slot *slots; int count, live, refused; } HandleTable;
static HandleTable s_tables[KIND_COUNT];

static int handle_new(int kind)
{
	HandleTable *t = &s_tables[kind];
	int i = 0;
	while (i < t->count && t->slots[i].used) i++;
	if (i == t->count) {
		t->slots = realloc(t->slots, ++t->count * sizeof(Slot));
	}
	memset(&t->slots[i], 0, sizeof(Slot));
	t->slots[i].used = 1;
	t->live++;
	return i + 1;
}

static Slot *handle_slot(int kind, intptr_t handle)
{
	HandleTable *t = &s_tables[kind];
	return handle >= 1 && handle <= t->count && t->slots[handle - 1].used ? &t->slots[handle - 1] : NULL;
}

static int handle_release(int kind, intptr_t handle)
{
	Slot *slot = handle_slot(kind, handle);
	if (!slot) {
		s_tables[kind].refused++;
		fprintf(stderr, "engine: release of unknown handle %ld refused\n", (long)handle);
		return RESULT_INVALID_HANDLE;
	}
	if (kind == KIND_TAGS) fi(&slot->tags);
	slot->used = 0;
	s_tables[kind].live--;
	return RESULT_OK;
}

void lg(FoxBurner *b, void *session) { (void)b; handle_release(KIND_SESSION, (intptr_t)session); }
void ll(FoxBurner *b, void *dir) { (void)b; handle_release(KIND_DIRECTORY, (intptr_t)dir); }
int oi(FoxBurner *b, int cdtext) { (void)b; return handle_release(KIND_CDTEXT, cdtext); }
int mr(FoxBurner *b, int capabilities) { (void)b; return handle_release(KIND_CAPABILITIES, capabilities); }
int ok(FoxBurner *b, int tags) { (void)b; return handle_release(KIND_TAGS, tags); }

/* Network tags made from a database entry. */
int oj(FoxBurner *b, const DatabaseEntry *e, int *tags)
{
	(void)b;
	*tags = handle_new(KIND_TAGS);
	entry_copy(&handle_slot(KIND_TAGS, *tags)->tags, e);
	return RESULT_OK;
}

/* One string of network tags: 0 category, 1 artist, 2 title, 3 disc ID, 4 + n title of track n. */
int ol(FoxBurner *b, int tags, int field, KString *out)
{
	(void)b;
	Slot *slot = handle_slot(KIND_TAGS, tags);
	if (!slot) return RESULT_INVALID_HANDLE;
	DatabaseEntry *e = &slot->tags;
	const KString *fields[] = { &e->category, &e->artist, &e->title, &e->discid };
	if (field >= 0 && field < 4) { jy_copy(out, fields[field]); return RESULT_OK; }
	if (field - 4 < e->tracks.last - e->tracks.first) { jy_copy(out, &e->tracks.first[field - 4]); return RESULT_OK; }
	return RESULT_INVALID_HANDLE;
}

/* A handle of a kind, for the handles whose producers BelnoVex does not hold. */
int engine_new_handle(FoxBurner *b, int kind) { (void)b; return handle_new(kind); }

void engine_handle_counts(int kind, int *live, int *refused)
{
	*live = s_tables[kind].live;
	*refused = s_tables[kind].refused;
}

/* ---------------------------------------------------------------- drive and tag provider */

#define MAX_TRACKS 100
typedef struct { int tracks; int offsets[MAX_TRACKS]; int leadout; char discid[9]; } MatchParam;

static int digit_sum(int n) { int s = 0; for (; n > 0; n /= 10) s += n % 10; return s; }

/* The disc in the drive, read from its TOC file; NULL when there is none. */
MatchParam *CreateMatchParam(FoxBurner *b, int device)
{
	(void)b;
	char name[64];
	snprintf(name, sizeof name, "BELNOVEX_DRIVE%d_TOC", device);
	const char *path = getenv(name);
	FILE *f = path ? fopen(path, "r") : NULL;
	if (!f) return NULL;
	int values[MAX_TRACKS + 1], count = 0;
	while (count <= MAX_TRACKS && fscanf(f, "%d", &values[count]) == 1) count++;
	fclose(f);
	if (count < 2) return NULL;

	MatchParam *m = new(sizeof(MatchParam));
	m->tracks = count - 1;
	memcpy(m->offsets, values, m->tracks * sizeof(int));
	m->leadout = values[count - 1];
	int n = 0;
	for (int i = 0; i < m->tracks; i++) n += digit_sum(m->offsets[i] / 75);
	int seconds = m->leadout / 75 - m->offsets[0] / 75;
	snprintf(m->discid, sizeof m->discid, "%08x", (unsigned)(((n % 0xFF) << 24) | (seconds << 8) | m->tracks));
	return m;
}

static DatabaseEntry *entries_append(DatabaseEntries *v)
{
	if (v->last == v->end) {
		size_t count = v->last - v->first, capacity = count ? count * 2 : 4;
		v->first = realloc(v->first, capacity * sizeof(DatabaseEntry));
		v->last = v->first + count;
		v->end = v->first + capacity;
	}
	entry_init(v->last);
	return v->last++;
}

static void kstring_append_utf8(KString *s, const char *text)
{
	KString tail, joined;
	kstring_from_utf8(&tail, text);
	joined.text = malloc((s->length + tail.length + 1) * sizeof(wchar16));
	memcpy(joined.text, s->text, s->length * sizeof(wchar16));
	memcpy(joined.text + s->length, tail.text, (tail.length + 1) * sizeof(wchar16));
	joined.length = s->length + tail.length;
	kstring_free(s);
	kstring_free(&tail);
	*s = joined;
}

/* Reads one xmcd file; appends an entry when one of its DISCID values is the disc's. */
static void read_xmcd(const char *path, const char *category, const char *discid, DatabaseEntries *matches)
{
	FILE *f = fopen(path, "r");
	if (!f) return;
	char line[4096], dtitle[4096] = "";
	int matched = 0;
	DatabaseEntry e;
	entry_init(&e);
	while (fgets(line, sizeof line, f)) {
		line[strcspn(line, "\r\n")] = 0;
		char *value = strchr(line, '=');
		if (line[0] == '#' || !value) continue;
		*value++ = 0;
		if (strcmp(line, "DISCID") == 0) {
			for (char *id = strtok(value, ", "); id; id = strtok(NULL, ", "))
				if (strcasecmp(id, discid) == 0) matched = 1;
		} else if (strcmp(line, "DTITLE") == 0) {
			strncat(dtitle, value, sizeof dtitle - strlen(dtitle) - 1);
		} else if (strncmp(line, "TTITLE", 6) == 0) {
			int track = atoi(line + 6);
			if (track >= 0 && track < MAX_TRACKS) kstring_append_utf8(tracks_at(&e.tracks, track), value);
		}
	}
	fclose(f);
	if (!matched) { fi(&e); return; }

	/* DTITLE is "Artist / Title"; without the separator both are the whole text. */
	char *separator = strstr(dtitle, " / ");
	const char *title = dtitle;
	if (separator) { *separator = 0; title = separator + 3; }
	kstring_free(&e.category); kstring_from_utf8(&e.category, category);
	kstring_free(&e.artist); kstring_from_utf8(&e.artist, dtitle);
	kstring_free(&e.title); kstring_from_utf8(&e.title, title);
	kstring_free(&e.discid); kstring_from_utf8(&e.discid, discid);
	*entries_append(matches) = e;
}

static int is_visible(const struct dirent *d) { return d->d_name[0] != '.'; }

/* The provider's query: fills the matches of the disc, in category and file name order. */
static int provider_query(void *provider, MatchParam *disc, DatabaseEntries *matches)
{
	(void)provider;
	if (!disc) return RESULT_NO_DISC;
	const char *root = getenv("BELNOVEX_FREEDB_DIR");
	struct dirent **categories;
	int count = root ? scandir(root, &categories, is_visible, alphasort) : -1;
	if (count < 0) return RESULT_NO_DATABASE;
	for (int i = 0; i < count; i++) {
		char folder[4096];
		struct dirent **files;
		snprintf(folder, sizeof folder, "%s/%s", root, categories[i]->d_name);
		int n = scandir(folder, &files, is_visible, alphasort);
		for (int j = 0; j < n; j++) {
			char path[8192];
			snprintf(path, sizeof path, "%s/%s", folder, files[j]->d_name);
			read_xmcd(path, categories[i]->d_name, disc->discid, matches);
			free(files[j]);
		}
		if (n >= 0) free(files);
		free(categories[i]);
	}
	free(categories);
	return RESULT_OK;
}

typedef struct { int (*query)(void *, MatchParam *, DatabaseEntries *); } TagProviderVtbl;
static const TagProviderVtbl s_providerVtbl = { provider_query };
static struct { const TagProviderVtbl *vtbl; } s_provider = { &s_providerVtbl };

/* The engine's default tag provider. */
void *jr(void) { return &s_provider; }

/* ---------------------------------------------------------------- played jobs */

static Callbacks *newest_callbacks(void) { return s_engines ? s_engines->callbacks : NULL; }

/*
 * Plays a burn of the files on the newest engine: one OnBurnFile per file, each followed by the
 * progress with the bytes written so far, then finalize, verify (a file that can no longer be
 * read at its size is an error) and job done.
 */
int engine_play_burn(const char **paths, int count)
{
	Callbacks *cb = newest_callbacks();
	struct stat st;
	double total = 0, written = 0;
	if (!cb) return RESULT_INVALID_HANDLE;
	for (int i = 0; i < count; i++) {
		if (stat(paths[i], &st) != 0) return RESULT_FILE;
		total += st.st_size;
	}
	cb->OnProcess(0, 0, 100, 0, total, cb);
	for (int i = 0; i < count; i++) {
		wchar16 name[4096];
		utf8_to_wide(paths[i], name, 4096);
		cb->OnBurnFile(name, cb);
		stat(paths[i], &st);
		written += st.st_size;
		float percent = total > 0 ? (float)(written * 100 / total) : 100;
		cb->OnProcess(percent, written < total ? 100 : 0, 100 - percent, written, total, cb);
	}
	cb->OnFinalize(cb);
	cb->OnStartVerify(cb);
	int errors = 0;
	for (int i = 0; i < count; i++) {
		FILE *f = fopen(paths[i], "rb");
		long size = -1;
		if (f && fseek(f, 0, SEEK_END) == 0) size = ftell(f);
		if (f) fclose(f);
		if (stat(paths[i], &st) != 0 || size != (long)st.st_size) errors++;
	}
	cb->OnVerifyDone(errors, cb);
	cb->OnJobDone(cb);
	return RESULT_OK;
}

static void to_file_date_time(time_t t, SFileDateTime *d)
{
	struct tm tm;
	localtime_r(&t, &tm);
	d->year = (uint8_t)tm.tm_year; d->month = (uint8_t)(tm.tm_mon + 1); d->day = (uint8_t)tm.tm_mday;
	d->hour = (uint8_t)tm.tm_hour; d->minute = (uint8_t)tm.tm_min; d->second = (uint8_t)tm.tm_sec;
}

/*
 * Arranges the files on the newest engine: the native entries are laid out one after the other
 * from address 0, then ordered by insertion, the compare callback telling whether a file goes
 * before the one ahead of it. order receives the indexes of the files in the order kept.
 */
int engine_arrange(const char **paths, int count, int *order)
{
	Callbacks *cb = newest_callbacks();
	if (!cb) return RESULT_INVALID_HANDLE;
	SFileEntry *entries = calloc(count ? count : 1, sizeof(SFileEntry));
	int32_t address = 0;
	for (int i = 0; i < count; i++) {
		struct stat st;
		char copy[4096];
		if (stat(paths[i], &st) != 0) { free(entries); return RESULT_FILE; }
		SFileEntry *e = &entries[i];
		snprintf(copy, sizeof copy, "%s", paths[i]);
		utf8_to_wide(basename(copy), e->name, 260);
		snprintf(copy, sizeof copy, "%s", paths[i]);
		utf8_to_wide(dirname(copy), e->path, 260);
		utf8_to_wide(paths[i], e->origin, 260);
		e->address = address;
		e->size = st.st_size;
		address += (int32_t)((st.st_size + SECTOR_SIZE - 1) / SECTOR_SIZE);
		e->attributes = (S_ISDIR(st.st_mode) ? ATTRIBUTE_DIRECTORY : 0) | (st.st_mode & S_IWUSR ? 0 : ATTRIBUTE_READONLY);
		to_file_date_time(st.st_mtime, &e->modified);
		/* No birth time: the earlier of the change and modification times. */
		to_file_date_time(st.st_ctime < st.st_mtime ? st.st_ctime : st.st_mtime, &e->created);
		to_file_date_time(st.st_atime, &e->accessed);
		order[i] = i;
	}
	for (int i = 1; i < count; i++)
		for (int j = i; j > 0 && cb->OnCompareFilesForArrangement(&entries[order[j]], &entries[order[j - 1]], cb); j--) {
			int swap = order[j]; order[j] = order[j - 1]; order[j - 1] = swap;
		}
	free(entries);
	return RESULT_OK;
}
