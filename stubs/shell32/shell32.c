/*
 * Stands in for shell32.dll (the Windows shell) on Linux under Mono.
 *
 * SHFileOperation does the real move, copy, rename and delete of files and whole folders,
 * as the engine's System.IO.FileSystem (005 GrepLib.cs) asks for it with Silent and
 * NoConfirmation: an existing file at the destination is overwritten, an existing folder
 * there takes the source inside it (merging with a folder of the same name), and missing parent
 * folders are made.
 *
 * For the window program (003 Win32/Shell): SHGetFileInfo gives no icon, the file's name and a
 * plain type name. SHGetDesktopFolder gives a shell folder over the file system, whose root
 * stands for the desktop: it parses paths into item ID lists (one item per path part) and binds
 * to subfolders, and answers E_NOTIMPL for the rest, so there is no shell context menu.
 * SHGetPathFromIDList turns such a list back into its path; SHGetSpecialFolderLocation knows
 * only the desktop.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

typedef int BOOL;

/* The managed FileOperationInfo as Mono marshals it: strings are UTF-8, bool is a 4-byte BOOL,
 * the enums are int. */
typedef struct {
	void *hwnd;
	int wFunc;
	const char *pFrom;
	const char *pTo;
	int fFlags;
	BOOL fAnyOperationsAborted;
	void *hNameMappings;
	const char *lpszProgressTitle;
} SHFILEOPSTRUCT;

enum { FO_MOVE = 1, FO_COPY = 2, FO_DELETE = 3, FO_RENAME = 4 };

/* Makes every missing folder above path. */
static int make_parents(const char *path)
{
	char buf[PATH_MAX];
	char *p;

	if (strlen(path) >= sizeof buf)
		return ENAMETOOLONG;
	strcpy(buf, path);
	for (p = buf + 1; (p = strchr(p, '/')) != NULL; p++) {
		*p = '\0';
		if (mkdir(buf, 0777) != 0 && errno != EEXIST)
			return errno;
		*p = '/';
	}
	return 0;
}

static void join(char *out, const char *dir, const char *name)
{
	snprintf(out, PATH_MAX, "%s/%s", dir, name);
}

static int remove_tree(const char *path)
{
	struct stat st;
	DIR *d;
	struct dirent *e;
	char child[PATH_MAX];
	int rc = 0;

	if (lstat(path, &st) != 0)
		return errno;
	if (!S_ISDIR(st.st_mode))
		return unlink(path) == 0 ? 0 : errno;
	if ((d = opendir(path)) == NULL)
		return errno;
	while (rc == 0 && (e = readdir(d)) != NULL) {
		if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0)
			continue;
		join(child, path, e->d_name);
		rc = remove_tree(child);
	}
	closedir(d);
	if (rc == 0 && rmdir(path) != 0)
		rc = errno;
	return rc;
}

static void copy_times(const char *path, const struct stat *st)
{
	struct timespec ts[2] = { st->st_atim, st->st_mtim };
	utimensat(AT_FDCWD, path, ts, AT_SYMLINK_NOFOLLOW);
}

static int copy_file(const char *from, const char *to, const struct stat *st)
{
	char buf[65536];
	ssize_t n;
	int in, out, rc = 0;
	struct stat dst;

	if (stat(to, &dst) == 0 && dst.st_dev == st->st_dev && dst.st_ino == st->st_ino)
		return EINVAL;
	if ((in = open(from, O_RDONLY)) < 0)
		return errno;
	if ((out = open(to, O_WRONLY | O_CREAT | O_TRUNC, 0600)) < 0) {
		rc = errno;
		close(in);
		return rc;
	}
	while ((n = read(in, buf, sizeof buf)) > 0)
		if (write(out, buf, n) != n) {
			rc = errno ? errno : EIO;
			break;
		}
	if (n < 0)
		rc = errno;
	close(in);
	if (close(out) != 0 && rc == 0)
		rc = errno;
	if (rc == 0) {
		chmod(to, st->st_mode & 07777);
		copy_times(to, st);
	}
	return rc;
}

/* Copies a file, link or folder tree onto to; a folder merges into an existing one. */
static int copy_tree(const char *from, const char *to)
{
	struct stat st;
	DIR *d;
	struct dirent *e;
	char a[PATH_MAX], b[PATH_MAX], link[PATH_MAX];
	ssize_t n;
	int rc = 0;

	if (lstat(from, &st) != 0)
		return errno;
	if (S_ISLNK(st.st_mode)) {
		if ((n = readlink(from, link, sizeof link - 1)) < 0)
			return errno;
		link[n] = '\0';
		unlink(to);
		return symlink(link, to) == 0 ? 0 : errno;
	}
	if (!S_ISDIR(st.st_mode))
		return copy_file(from, to, &st);
	if (mkdir(to, 0700) != 0 && errno != EEXIST)
		return errno;
	if ((d = opendir(from)) == NULL)
		return errno;
	while (rc == 0 && (e = readdir(d)) != NULL) {
		if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0)
			continue;
		join(a, from, e->d_name);
		join(b, to, e->d_name);
		rc = copy_tree(a, b);
	}
	closedir(d);
	if (rc == 0) {
		chmod(to, st.st_mode & 07777);
		copy_times(to, &st);
	}
	return rc;
}

/* Moves a file or folder onto to, merging a folder into an existing one; across file systems
 * it copies and then deletes. */
static int move_tree(const char *from, const char *to)
{
	struct stat s, t;
	DIR *d;
	struct dirent *e;
	char a[PATH_MAX], b[PATH_MAX];
	int rc = 0;

	if (lstat(from, &s) != 0)
		return errno;
	if (rename(from, to) == 0)
		return 0;
	if (errno == EXDEV) {
		rc = copy_tree(from, to);
		return rc == 0 ? remove_tree(from) : rc;
	}
	if (!S_ISDIR(s.st_mode) || lstat(to, &t) != 0 || !S_ISDIR(t.st_mode))
		return errno;
	if ((d = opendir(from)) == NULL)
		return errno;
	while (rc == 0 && (e = readdir(d)) != NULL) {
		if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0)
			continue;
		join(a, from, e->d_name);
		join(b, to, e->d_name);
		rc = move_tree(a, b);
	}
	closedir(d);
	if (rc == 0 && rmdir(from) != 0)
		rc = errno;
	return rc;
}

static int is_dir(const char *path)
{
	struct stat st;
	return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

/* Windows reads pFrom and pTo as lists ended by two NULs, but Mono ends a marshalled string at
 * its first NUL, so each arrives here as one path with one NUL after it, and only that is read.
 * Returns 0 when done, otherwise the errno of what failed. */
int SHFileOperation(SHFILEOPSTRUCT *op)
{
	const char *from = op->pFrom, *to = op->pTo, *slash;
	char target[PATH_MAX];
	size_t length;
	int rc;

	op->fAnyOperationsAborted = 0;
	if (from == NULL || *from == '\0')
		return EINVAL;
	if (op->wFunc == FO_DELETE)
		return remove_tree(from);
	if (op->wFunc < FO_MOVE || op->wFunc > FO_RENAME || to == NULL || *to == '\0')
		return EINVAL;
	/* An existing folder as the destination takes the source inside it, as the shell does. */
	if (op->wFunc != FO_RENAME && is_dir(to)) {
		slash = strrchr(from, '/');
		join(target, to, slash != NULL ? slash + 1 : from);
	} else
		snprintf(target, sizeof target, "%s", to);
	/* A folder cannot go into its own tree. */
	length = strlen(from);
	if (strncmp(target, from, length) == 0 && target[length] == '/')
		return EINVAL;
	if ((rc = make_parents(target)) != 0)
		return rc;
	return op->wFunc == FO_COPY ? copy_tree(from, target) : move_tree(from, target);
}

/* Item ID lists: each item is a 16-bit size, counting itself, and one path part with its NUL;
 * a zero size ends the list. They are malloc'd, as Mono's Marshal.FreeCoTaskMem frees them. */
typedef unsigned short ITEMSIZE;

/* Appends the parts of an item ID list to path, each after a '/'. */
static void pidl_to_path(const unsigned char *pidl, char *path, size_t size)
{
	ITEMSIZE cb;
	size_t used = strlen(path);

	while (pidl != NULL && (memcpy(&cb, pidl, sizeof cb), cb != 0)) {
		used += snprintf(path + used, used < size ? size - used : 0, "%s%s",
			used > 0 && path[used - 1] == '/' ? "" : "/", (const char *) pidl + sizeof cb);
		pidl += cb;
	}
}

/* Makes an item ID list of the parts of a path, leaving out empty parts. */
static unsigned char *path_to_pidl(const char *path)
{
	unsigned char *pidl = malloc(strlen(path) * 2 + 8), *p = pidl;
	const char *part, *end;
	ITEMSIZE cb;

	if (pidl == NULL)
		return NULL;
	for (part = path; *part != '\0'; part = end) {
		while (*part == '/')
			part++;
		if ((end = strchr(part, '/')) == NULL)
			end = part + strlen(part);
		if (end == part)
			break;
		cb = (ITEMSIZE) (sizeof cb + (end - part) + 1);
		memcpy(p, &cb, sizeof cb);
		memcpy(p + sizeof cb, part, end - part);
		p[cb - 1] = '\0';
		p += cb;
	}
	memset(p, 0, sizeof cb);
	return pidl;
}

typedef int HRESULT;
#define S_OK 0
#define E_NOTIMPL ((HRESULT) 0x80004001)
#define E_NOINTERFACE ((HRESULT) 0x80004002)
#define E_FAIL ((HRESULT) 0x80004005)
#define E_FILE_NOT_FOUND ((HRESULT) 0x80070002)

/* A shell folder: the COM object that the managed IShellFolder wraps. */
typedef struct Folder {
	void **vtbl;
	int refs;
	char path[PATH_MAX];
} Folder;

static Folder desktop;

static HRESULT folder_query_interface(Folder *self, const unsigned char *iid, void **out)
{
	/* IUnknown {00000000-...} and IShellFolder {000214E6-...}, both ending C000-000000000046. */
	static const unsigned char tail[] = { 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };
	unsigned int data1;

	memcpy(&data1, iid, sizeof data1);
	if ((data1 != 0 && data1 != 0x000214E6) || memcmp(iid + 4, tail, sizeof tail) != 0) {
		*out = NULL;
		return E_NOINTERFACE;
	}
	__atomic_add_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
	*out = self;
	return S_OK;
}

static int folder_add_ref(Folder *self)
{
	return __atomic_add_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
}

static int folder_release(Folder *self)
{
	int refs = __atomic_sub_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
	if (refs == 0 && self != &desktop)
		free(self);
	return refs;
}

/* Converts a NUL-terminated UTF-16 string to UTF-8; returns the units read, or -1 if it does
 * not fit. */
static int utf16_to_utf8(const unsigned short *in, char *out, size_t size)
{
	unsigned int c;
	int i = 0;
	size_t n = 0;

	for (; in[i] != 0; i++) {
		c = in[i];
		if (c >= 0xD800 && c < 0xDC00 && in[i + 1] >= 0xDC00 && in[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (in[++i] - 0xDC00);
		if (n + 5 > size)
			return -1;
		if (c < 0x80)
			out[n++] = (char) c;
		else if (c < 0x800) {
			out[n++] = (char) (0xC0 | c >> 6);
			out[n++] = (char) (0x80 | (c & 0x3F));
		} else if (c < 0x10000) {
			out[n++] = (char) (0xE0 | c >> 12);
			out[n++] = (char) (0x80 | (c >> 6 & 0x3F));
			out[n++] = (char) (0x80 | (c & 0x3F));
		} else {
			out[n++] = (char) (0xF0 | c >> 18);
			out[n++] = (char) (0x80 | (c >> 12 & 0x3F));
			out[n++] = (char) (0x80 | (c >> 6 & 0x3F));
			out[n++] = (char) (0x80 | (c & 0x3F));
		}
	}
	out[n] = '\0';
	return i;
}

/* The path comes as UTF-16 (LPWStr); a relative one is taken from this folder. The item must
 * exist. */
static HRESULT folder_parse_display_name(Folder *self, void *hwnd, void *bind, const unsigned short *name,
	int *eaten, unsigned char **pidl, int *attributes)
{
	char path[PATH_MAX], full[PATH_MAX * 2];
	struct stat st;
	int read;

	*pidl = NULL;
	if ((read = utf16_to_utf8(name, path, sizeof path)) < 0)
		return E_FAIL;
	if (eaten != NULL)
		*eaten = read;
	snprintf(full, sizeof full, "%s/%s", self->path, path);
	if (lstat(full, &st) != 0)
		return E_FILE_NOT_FOUND;
	return (*pidl = path_to_pidl(path)) != NULL ? S_OK : E_FAIL;
}

static HRESULT folder_bind_to_object(Folder *self, const unsigned char *pidl, void *bind,
	const void *iid, Folder **out);

static HRESULT folder_not_implemented(void)
{
	return E_NOTIMPL;
}

/* Methods that hand back an object set it to NULL before they fail. */
static HRESULT folder_enum_objects(Folder *self, void *hwnd, int flags, void **list)
{
	*list = NULL;
	return E_NOTIMPL;
}

static HRESULT folder_get_attributes_of(Folder *self, int count, void **pidl, unsigned int *attributes)
{
	*attributes = 0;
	return E_NOTIMPL;
}

static HRESULT folder_get_ui_object_of(Folder *self, void *hwnd, int count, void **pidls,
	const void *iid, int *reserved, void **menu)
{
	*menu = NULL;
	return E_NOTIMPL;
}

/* In the order of IShellFolder's methods after IUnknown's. */
static void *folder_vtbl[] = {
	folder_query_interface, folder_add_ref, folder_release,
	folder_parse_display_name, folder_enum_objects, folder_bind_to_object,
	folder_not_implemented /* BindToStorage */, folder_not_implemented /* CompareIDs */,
	folder_not_implemented /* CreateViewObject */, folder_get_attributes_of,
	folder_get_ui_object_of, folder_not_implemented /* GetDisplayNameOf */,
	folder_not_implemented /* SetNameOf */,
};

static Folder desktop = { folder_vtbl, 1, "" };

static HRESULT folder_bind_to_object(Folder *self, const unsigned char *pidl, void *bind,
	const void *iid, Folder **out)
{
	Folder *folder;

	*out = NULL;
	if ((folder = calloc(1, sizeof *folder)) == NULL)
		return E_FAIL;
	folder->vtbl = folder_vtbl;
	folder->refs = 1;
	strcpy(folder->path, self->path);
	pidl_to_path(pidl, folder->path, sizeof folder->path);
	if (!is_dir(folder->path)) {
		free(folder);
		return E_FAIL;
	}
	*out = folder;
	return S_OK;
}

HRESULT SHGetDesktopFolder(Folder **out)
{
	folder_add_ref(&desktop);
	*out = &desktop;
	return S_OK;
}

/* Only the desktop, the empty list, is known. */
HRESULT SHGetSpecialFolderLocation(void *hwnd, int folder, unsigned char **pidl)
{
	*pidl = folder == 0 ? calloc(1, sizeof(ITEMSIZE)) : NULL;
	return *pidl != NULL ? S_OK : E_NOTIMPL;
}

/* The buffer is the StringBuilder of 1024 characters that ItemIDList.Path passes (UTF-8). */
BOOL SHGetPathFromIDList(const unsigned char *pidl, char *path)
{
	char full[PATH_MAX] = "";

	if (pidl == NULL) {
		*path = '\0';
		return 0;
	}
	pidl_to_path(pidl, full, sizeof full);
	snprintf(path, 1024, "%s", *full != '\0' ? full : "/");
	return 1;
}

/* The managed FileInfo (SHFILEINFO) with CharSet Ansi: the names are UTF-8 byte arrays. */
typedef struct {
	void *hIcon;
	int iIcon;
	unsigned int dwAttributes;
	char szDisplayName[260];
	char szTypeName[80];
} SHFILEINFO;

enum {
	SHGFI_PIDL = 0x8,
	SHGFI_USEFILEATTRIBUTES = 0x10,
	SHGFI_DISPLAYNAME = 0x200,
	SHGFI_TYPENAME = 0x400,
	SHGFI_SYSICONINDEX = 0x4000,
};

/* Copies text into a field of size bytes, cut at a whole UTF-8 character. */
static void copy_field(char *field, size_t size, const char *text)
{
	size_t n = strlen(text);

	if (n >= size)
		for (n = size - 1; n > 0 && (text[n] & 0xC0) == 0x80; n--)
			;
	memcpy(field, text, n);
	field[n] = '\0';
}

/* No icon and no system image list. The display name is the item's name, the type name
 * "File folder" for a folder, "EXT File" for a file with an extension, otherwise "File". */
int SHGetFileInfo(const void *item, unsigned int attributes, SHFILEINFO *info,
	unsigned int size, unsigned int flags)
{
	char path[PATH_MAX] = "", type[80];
	const char *name, *dot;
	struct stat st;
	int folder;
	size_t i;

	if (info == NULL || size < sizeof *info)
		return 0;
	memset(info, 0, sizeof *info);
	if (flags & SHGFI_PIDL)
		pidl_to_path(item, path, sizeof path);
	else if (item != NULL)
		snprintf(path, sizeof path, "%s", (const char *) item);
	if (*path == '\0')
		strcpy(path, "/");
	if (flags & SHGFI_USEFILEATTRIBUTES)
		folder = (attributes & 0x10) != 0;
	else if (stat(path, &st) == 0)
		folder = S_ISDIR(st.st_mode);
	else
		return 0;
	if (flags & SHGFI_SYSICONINDEX)
		return 0;
	name = strrchr(path, '/');
	name = name != NULL && name[1] != '\0' ? name + 1 : path;
	if (flags & SHGFI_DISPLAYNAME)
		copy_field(info->szDisplayName, sizeof info->szDisplayName, name);
	if (flags & SHGFI_TYPENAME) {
		dot = strrchr(name, '.');
		if (folder)
			strcpy(type, "File folder");
		else if (dot != NULL && dot != name && dot[1] != '\0') {
			snprintf(type, sizeof type, "%s File", dot + 1);
			for (i = 0; type[i] != ' '; i++)
				if (type[i] >= 'a' && type[i] <= 'z')
					type[i] -= 'a' - 'A';
		} else
			strcpy(type, "File");
		copy_field(info->szTypeName, sizeof info->szTypeName, type);
	}
	return 1;
}
