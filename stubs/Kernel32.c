/*
 * Stand-in for the host system's Kernel32.dll: the few entry points the parts import, doing their plain work.
 * GetLastError/SetLastError keep the calling thread's last error, the one slot the engine stand-ins share.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

static __thread uint32_t lastError;

uint32_t GetLastError(void) { return lastError; }
void SetLastError(uint32_t dwError) { lastError = dwError; }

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
