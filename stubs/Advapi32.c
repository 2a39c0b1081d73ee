/*
 * Stand-in for the host system's Advapi32.dll (the registry), as 009 InternetDialer imports it: none of
 * the keys it asks for exist, so no key is ever opened.
 */
#include <stdint.h>

#define ERROR_FILE_NOT_FOUND  2
#define ERROR_INVALID_HANDLE  6

int32_t RegOpenKey(void) { return ERROR_FILE_NOT_FOUND; }
int32_t RegOpenKeyEx(void) { return ERROR_FILE_NOT_FOUND; }
int32_t RegQueryValue(void) { return ERROR_FILE_NOT_FOUND; }
int32_t RegQueryValueEx(void) { return ERROR_INVALID_HANDLE; }
int32_t RegSetValue(void) { return ERROR_FILE_NOT_FOUND; }
int32_t RegSetValueEx(void) { return ERROR_INVALID_HANDLE; }
int32_t RegCloseKey(void) { return ERROR_INVALID_HANDLE; }
