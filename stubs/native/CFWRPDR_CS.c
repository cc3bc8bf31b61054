/*
 * Stand-in for CFWRPDR_CS.dll, the doctor's native layer. cfmain calls only CFWRP_DR_OnHelp,
 * which opens the help file on Windows. The stand-in has no help file: it returns 0, as after
 * a help window that was opened and closed.
 */
#include "cfwrp.h"

CFWRP_EXPORT int CFWRP_CALL CFWRP_DR_OnHelp(void)
{
	return 0;
}
