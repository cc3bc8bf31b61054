/*
 * Stand-in for CFWRPAR_CS.dll, the radar's native layer over the wireless switch, the Fn+F8 key
 * and the Bluetooth stack. The switch reads on (1), no Fn+F8 selection is in force (0), and the
 * Bluetooth API opens.
 */
#include "cfwrp.h"

typedef struct {
	int iStatus;
} CFWRP_AR_Status;

CFWRP_EXPORT int CFWRP_CALL CFWRP_AR_GetWirelessCommunicationSwitchStatus(CFWRP_AR_Status *status)
{
	status->iStatus = 1;
	return 0;
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_AR_GetFnF8Status(CFWRP_AR_Status *status)
{
	status->iStatus = 0;
	return 0;
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_BT_OpenAPI(void)
{
	return 0;
}
