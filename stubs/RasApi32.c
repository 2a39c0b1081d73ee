/*
 * Stand-in for the host system's RasApi32.dll (Remote Access dial-up), as 009 InternetDialer imports it:
 * a machine with no dial-up device, no phone-book entries and no active connections.
 */
#include <stdint.h>

#define ERROR_INVALID_HANDLE              6
#define ERROR_INVALID_PARAMETER           87
#define ERROR_INVALID_NAME                123
#define ERROR_DEVICE_DOES_NOT_EXIST       608
#define ERROR_CANNOT_FIND_PHONEBOOK_ENTRY 623

/* The lists are empty: no connection, entry or device; the buffer size asked for stays as it is. */
uint32_t RasEnumConnections(void *lprasconn, uint32_t *lpcb, uint32_t *lpcConnections)
{
	(void)lprasconn; (void)lpcb;
	*lpcConnections = 0;
	return 0;
}

uint32_t RasEnumEntries(const uint16_t *reserved, const uint16_t *lpszPhonebook, void *lprasentryname,
	uint32_t *lpcb, uint32_t *lpcEntries)
{
	(void)reserved; (void)lpszPhonebook; (void)lprasentryname; (void)lpcb;
	*lpcEntries = 0;
	return 0;
}

uint32_t RasEnumDevices(void *lpRasDevInfo, uint32_t *lpcb, uint32_t *lpcDevices)
{
	(void)lpRasDevInfo;
	*lpcb = 0;
	*lpcDevices = 0;
	return 0;
}

/* A name is refused if empty, if it begins with '.', or if it holds a control character or one of \/:*?"<>|;
   any other name is free, as there are no entries. */
uint32_t RasValidateEntryName(const uint16_t *lpszPhonebook, const uint16_t *lpszEntry)
{
	int32_t i;
	(void)lpszPhonebook;
	if (!lpszEntry || !lpszEntry[0] || lpszEntry[0] == '.')
		return ERROR_INVALID_NAME;
	for (i = 0; lpszEntry[i]; i++) {
		uint16_t c = lpszEntry[i];
		if (c < 0x20 || c == '\\' || c == '/' || c == ':' || c == '*' || c == '?' || c == '"' || c == '<' ||
		    c == '>' || c == '|')
			return ERROR_INVALID_NAME;
	}
	return 0;
}

/* No entry exists. */
uint32_t RasDial(void) { return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY; }
uint32_t RasGetEntryDialParams(void) { return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY; }
uint32_t RasSetEntryDialParams(void) { return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY; }
uint32_t RasGetCredentials(void) { return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY; }
uint32_t RasSetCredentials(void) { return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY; }
uint32_t RasRenameEntry(void) { return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY; }
uint32_t RasDeleteEntry(void) { return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY; }
uint32_t RasGetEntryProperties(void) { return ERROR_CANNOT_FIND_PHONEBOOK_ENTRY; }

/* No device to make an entry with. */
uint32_t RasSetEntryProperties(void) { return ERROR_DEVICE_DOES_NOT_EXIST; }

/* No connection: every handle is invalid. */
uint32_t RasGetConnectStatus(void) { return ERROR_INVALID_HANDLE; }
uint32_t RasHangUp(void) { return ERROR_INVALID_HANDLE; }
uint32_t RasGetProjectionInfo(void) { return ERROR_INVALID_HANDLE; }
uint32_t RasGetSubEntryHandle(void) { return ERROR_INVALID_HANDLE; }
uint32_t RasGetConnectionStatistics(void) { return ERROR_INVALID_HANDLE; }
intptr_t RasGetHport(void) { return -1; } /* INVALID_HPORT */

/* No country list and no message texts are installed. */
uint32_t RasGetCountryInfo(void) { return ERROR_INVALID_PARAMETER; }
uint32_t RasGetErrorString(void) { return ERROR_INVALID_PARAMETER; }
