/*
 * Stands in for shell32.dll (the Windows shell) on Linux under Mono.
 *
 * SHFileOperation does the real move, copy, rename and delete of files and whole folders,
 * as the engine's System.IO.FileSystem (005 GrepLib.cs) asks for it with Silent and
 * NoConfirmation: existing targets are overwritten and missing parent folders are made.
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
#include <sys/time.h>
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
