/*
 * Stand-in for the host system's RasDlg.dll (the Remote Access dialogs), as 009 InternetDialer imports it:
 * with no dial-up device and no phone-book entries, no dialog can be shown. Each returns FALSE with the
 * reason in the structure's dwError: no such entry when one is named, else no device.
 */
#include <stdint.h>

#define ERROR_DEVICE_DOES_NOT_EXIST       608
#define ERROR_CANNOT_FIND_PHONEBOOK_ENTRY 623

#pragma pack(push, 4)
typedef struct {
	uint32_t dwSize;
	intptr_t hwndOwner;
	uint32_t dwFlags;
	int32_t xDlg, yDlg;
	uint32_t dwSubEntry;
	uint32_t dwError;
	intptr_t reserved, reserved2;
} RASDIALDLG;

typedef struct {
	uint32_t dwSize;
	intptr_t hwndOwner;
	uint32_t dwFlags;
	int32_t xDlg, yDlg;
	uint16_t szEntry[257];
	uint32_t dwError;
	intptr_t reserved, reserved2;
} RASENTRYDLG;
#pragma pack(pop)

int32_t RasDialDlg(const uint16_t *lpszPhonebook, const uint16_t *lpszEntry, const uint16_t *lpszPhoneNumber,
	RASDIALDLG *lpInfo)
{
	(void)lpszPhonebook; (void)lpszPhoneNumber;
	lpInfo->dwError = (lpszEntry && lpszEntry[0]) ? ERROR_CANNOT_FIND_PHONEBOOK_ENTRY : ERROR_DEVICE_DOES_NOT_EXIST;
	return 0;
}

int32_t RasEntryDlg(const uint16_t *lpszPhonebook, const uint16_t *lpszEntry, RASENTRYDLG *lpInfo)
{
	(void)lpszPhonebook;
	lpInfo->dwError = (lpszEntry && lpszEntry[0]) ? ERROR_CANNOT_FIND_PHONEBOOK_ENTRY : ERROR_DEVICE_DOES_NOT_EXIST;
	return 0;
}
