/*
 * Shared by the stand-ins for the native engines (ValnoVan12.Interop.dll, ValnoVan8.Interop.dll).
 *
 * The engine is this product's own native code and is not on this machine, so each stand-in answers as the
 * engine does when no licence is present: every class initialisation and every licence check is refused,
 * and every other entry point then fails as for a class that was never initialised.
 *
 * The parts import the entry points by ordinal (EntryPoint = "#62"); .NET on Linux looks that string up as
 * a symbol name, so each entry is exported under the literal name "#62". Arguments are ignored unless an
 * entry needs them, and the value is returned sign-extended, so -1 reads as -1 for int, uint and IntPtr.
 */
#ifndef VALNOVAN_ENGINE_H
#define VALNOVAN_ENGINE_H

#include <stdint.h>

/* The calling thread's last error: one slot, kept by the Kernel32 stand-in. */
uint32_t GetLastError(void);
void SetLastError(uint32_t dwError);

#define errorInvalidLicense      0x80042EE1u /* 12001 */
#define errorProductNotLicensed  0x80042EE2u /* 12002 */

#define EXPORT(ord) __asm__("\"#" #ord "\"")

/* Refused for want of a licence: sets the last error and returns the value the callers treat as failure. */
#define FAIL(ord, name, value) \
	intptr_t ord_##ord(void) EXPORT(ord); \
	intptr_t ord_##ord(void) { SetLastError(errorProductNotLicensed); return (intptr_t)(value); }

/* Does nothing (the UninitializeClass entries). */
#define NOOP(ord, name) \
	intptr_t ord_##ord(void) EXPORT(ord); \
	intptr_t ord_##ord(void) { return 0; }

/* XxxGetLastError, XxxGetServerError: the calling thread's last error. */
#define GETERR(ord, name) \
	intptr_t ord_##ord(void) EXPORT(ord); \
	intptr_t ord_##ord(void) { return (intptr_t)GetLastError(); }

/* XxxSetLastError(dwError). */
#define SETERR(ord, name) \
	intptr_t ord_##ord(uintptr_t dwError) EXPORT(ord); \
	intptr_t ord_##ord(uintptr_t dwError) { SetLastError((uint32_t)dwError); return 0; }

/* XxxSetServerError(hServer, dwError). */
#define SETSRVERR(ord, name) \
	intptr_t ord_##ord(intptr_t hServer, uintptr_t dwError) EXPORT(ord); \
	intptr_t ord_##ord(intptr_t hServer, uintptr_t dwError) { (void)hServer; SetLastError((uint32_t)dwError); return 0; }

/* The description of the two codes the stand-in itself sets, in either form (12002 or 0x80042EE2). */
static inline const char *ErrorDescription(uint32_t dwError)
{
	if ((dwError >> 16) != 0 && (dwError >> 16) != 0x8004)
		return 0;
	switch (dwError & 0xFFFF) {
	case 12001: return "The license key is not valid";
	case 12002: return "The product is not licensed";
	}
	return 0;
}

/* A hidden window of the host system: a fresh non-zero token each time; no event is ever posted to it. */
#define MESSAGE_WINDOW() \
	intptr_t CreateMessageWindow(void) EXPORT(1); \
	intptr_t CreateMessageWindow(void) { static intptr_t next; return __atomic_add_fetch(&next, 1, __ATOMIC_SEQ_CST); } \
	intptr_t DestroyMessageWindow(intptr_t hWnd) EXPORT(2); \
	intptr_t DestroyMessageWindow(intptr_t hWnd) { (void)hWnd; return 0; }

/* ValidateLicense(key, ...): there is no licence on this machine. */
#define VALIDATE_LICENSE() \
	intptr_t ValidateLicense(void) EXPORT(7); \
	intptr_t ValidateLicense(void) { SetLastError(errorInvalidLicense); return 0; }

#endif
