/*
 * Stand-in for the host system's Tapi32.dll (telephony), as 009 InternetDialer imports it: no dialling
 * location is set up, so the location's country and city codes read as "0" and there are no
 * translate capabilities.
 */
#include <stdint.h>

int32_t tapiGetLocationInfo(uint16_t *lpszCountryCode, uint16_t *lpszCityCode)
{
	lpszCountryCode[0] = '0';
	lpszCountryCode[1] = 0;
	lpszCityCode[0] = '0';
	lpszCityCode[1] = 0;
	return 0;
}

int32_t lineGetTranslateCaps(void) { return (int32_t)0x80000043; } /* LINEERR_NODRIVER */
