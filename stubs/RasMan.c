/*
 * Stand-in for the host system's RasMan.dll (the Remote Access connection manager), as 009 InternetDialer
 * imports it: there is no dial-up port.
 */
#include <stdint.h>

uint32_t RasGetInfo(void) { return 601; } /* ERROR_INVALID_PORT_HANDLE */
