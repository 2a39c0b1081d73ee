/*
 * Stand-in for ValnoVan8.Interop.dll, the older engine that 024 FingerClient wraps (see engine.h for what it
 * answers). Strings are ANSI (CharSet.Ansi: char *).
 */
#include "engine.h"

MESSAGE_WINDOW()
VALIDATE_LICENSE()

/* #5 GetErrorString(dwError, lpszError, nMaxLength): the text's length, 0 for a code with no description. */
intptr_t GetErrorString(uint32_t dwError, char *lpszError, int32_t nMaxLength) EXPORT(5);
intptr_t GetErrorString(uint32_t dwError, char *lpszError, int32_t nMaxLength)
{
	const char *text = ErrorDescription(dwError);
	int32_t n = 0;
	if (!text || !lpszError || nMaxLength <= 0)
		return 0;
	for (; text[n] && n < nMaxLength - 1; n++)
		lpszError[n] = text[n];
	lpszError[n] = 0;
	return n;
}

/* The table: ordinal, the parts' name for it, the value returned; the parts that import it. */
FAIL(3, DisableTrace, 0)                        /* 024 */
FAIL(4, EnableTrace, 0)                          /* 024 */
FAIL(6, GetVersionString, 0)                     /* 024 */
FAIL(62, FingerAsyncConnect, -1)                 /* 024 */
FAIL(63, FingerAttachThread, -1)                 /* 024 */
FAIL(64, FingerCancel, -1)                       /* 024 */
FAIL(65, FingerConnect, -1)                      /* 024 */
FAIL(66, FingerDisableEvents, -1)                /* 024 */
FAIL(67, FingerDisconnect, -1)                   /* 024 */
FAIL(68, FingerEnableEvents, -1)                 /* 024 */
FAIL(69, FingerEnableEventsEx, -1)               /* 024 */
FAIL(70, FingerFormatAddress, -1)                /* 024 */
FAIL(71, FingerFreezeEvents, -1)                 /* 024 */
FAIL(72, FingerGetAddress, -1)                   /* 024 */
FAIL(73, FingerGetHostAddress, -1)               /* 024 */
FAIL(74, FingerGetHostName, -1)                  /* 024 */
GETERR(75, FingerGetLastError)                   /* 024 */
FAIL(76, FingerGetLocalAddress, -1)              /* 024 */
FAIL(77, FingerGetLocalName, -1)                 /* 024 */
FAIL(78, FingerGetServiceName, -1)               /* 024 */
FAIL(79, FingerGetServicePort, -1)               /* 024 */
FAIL(80, FingerGetStatus, -1)                    /* 024 */
FAIL(81, FingerGetTimeout, -1)                   /* 024 */
FAIL(82, FingerInitializeClass, 0)               /* 024 */
FAIL(83, FingerIsBlocking, 0)                    /* 024 */
FAIL(84, FingerIsConnected, 0)                   /* 024 */
FAIL(85, FingerIsReadable, 0)                    /* 024 */
FAIL(86, FingerRead, -1)                         /* 024 */
FAIL(87, FingerRegisterEvent, -1)                /* 024 */
SETERR(88, FingerSetLastError)                   /* 024 */
FAIL(89, FingerSetTimeout, -1)                   /* 024 */
NOOP(90, FingerUninitializeClass)                /* 024 */
FAIL(91, FingerUser, -1)                         /* 024 */
