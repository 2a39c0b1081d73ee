/*
 * Stand-in for the host system's Kernel32.dll: the few entry points the parts import, doing their plain work.
 * GetLastError/SetLastError keep the calling thread's last error, the one slot the engine stand-ins share.
 * SetLastError also sets errno, where .NET reads the last error of an import declared SetLastError = true here.
 */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

static __thread uint32_t lastError;

uint32_t GetLastError(void) { return lastError; }
void SetLastError(uint32_t dwError) { lastError = dwError; errno = (int)dwError; }

/* Memory handles are plain pointers here. */
void *GlobalLock(void *hMem) { return hMem; }
int32_t GlobalUnlock(void *hMem) { (void)hMem; return 0; }
void *GlobalFree(void *hMem) { free(hMem); return 0; }

void *LocalAlloc(uint32_t uFlags, uintptr_t uBytes)
{
	return (uFlags & 0x40) ? calloc(1, uBytes ? uBytes : 1) : malloc(uBytes ? uBytes : 1); /* 0x40 LMEM_ZEROINIT */
}

void *LocalFree(void *hMem) { free(hMem); return 0; }

void RtlMoveMemory(void *dest, const void *src, uintptr_t length) { memmove(dest, src, length); }

/* UTF-16 strings. */
int32_t lstrlenW(const uint16_t *s)
{
	int32_t n = 0;
	if (s)
		while (s[n])
			n++;
	return n;
}

uint16_t *lstrcpynW(uint16_t *dest, const uint16_t *src, int32_t max)
{
	int32_t i = 0;
	if (!dest || max <= 0)
		return 0;
	for (; i < max - 1 && src && src[i]; i++)
		dest[i] = src[i];
	dest[i] = 0;
	return dest;
}

/* OSVERSIONINFOW: the version Windows reports to programs without a manifest, on the NT platform. */
typedef struct {
	uint32_t dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId;
	uint16_t szCSDVersion[128];
} OSVERSIONINFOW;

int32_t GetVersionEx(OSVERSIONINFOW *lpVersionInfo)
{
	lpVersionInfo->dwMajorVersion = 6;
	lpVersionInfo->dwMinorVersion = 2;
	lpVersionInfo->dwBuildNumber = 9200;
	lpVersionInfo->dwPlatformId = 2; /* VER_PLATFORM_WIN32_NT */
	lpVersionInfo->szCSDVersion[0] = 0;
	return 1;
}

/* Milliseconds since an arbitrary start, wrapping at 2^32 as Windows does. */
uint32_t GetTickCount(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (uint32_t)((uint64_t)ts.tv_sec * 1000u + (uint64_t)ts.tv_nsec / 1000000u);
}

void Sleep(uint32_t dwMilliseconds)
{
	struct timespec ts = { dwMilliseconds / 1000, (long)(dwMilliseconds % 1000) * 1000000L };
	nanosleep(&ts, 0);
}

/* The system's message texts are not on this machine: no text, length 0. */
uint32_t FormatMessage(void) { return 0; }

/* A UTF-16 path looked up as it is (characters past ASCII become '?'). */
uint32_t GetFileAttributes(const uint16_t *lpFileName)
{
	char path[4096];
	struct stat st;
	int32_t i = 0;
	for (; lpFileName && lpFileName[i] && i < (int32_t)sizeof(path) - 1; i++)
		path[i] = lpFileName[i] < 0x80 ? (char)lpFileName[i] : '?';
	path[i] = 0;
	if (stat(path, &st) != 0)
		return 0xFFFFFFFFu; /* INVALID_FILE_ATTRIBUTES */
	return S_ISDIR(st.st_mode) ? 0x10u : 0x80u; /* FILE_ATTRIBUTE_DIRECTORY, FILE_ATTRIBUTE_NORMAL */
}

/* There is no Windows system directory here: an empty path, length 0. */
uint32_t GetSystemDirectory(uint16_t *lpBuffer, uint32_t uSize)
{
	if (lpBuffer && uSize > 0)
		lpBuffer[0] = 0;
	return 0;
}
