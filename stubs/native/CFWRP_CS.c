/*
 * Stand-in for CFWRP_CS.dll, the native layer that holds cfmain's string table and its stored
 * network profiles. It exports the functions cfmain declares.
 * - CFWRP_NdsLoadString copies the text of an id into stBuff, at most Size characters, and
 *   returns false for an id it doesn't hold.
 * - The current profile is read in the order Get, then Mem: CFWRP_NDS_GetCurrentProfile reads
 *   it from CFWRP_CS.txt in the working folder and writes the name's length and the number of
 *   devices; CFWRP_NDS_GetMemCurrentProfile fills the name into the string the caller sized from
 *   that length. CFWRP_NDS_GetCurrentProfileDevice and CFWRP_NDS_GetMemCurrentProfileDevice do
 *   the same for one device by index, and CFWRP_NDS_GetCurrentProfileMemClear drops what was
 *   read. With no file the profile has no name and no devices.
 * CFWRP_CS.txt holds the profile's name on its first line, then one device a line as
 * "<type> <Wi-Fi flag> <device ID>": type 0 with a flag other than 0 is the Wi-Fi device, type 5
 * the Bluetooth one.
 */
#include <stdio.h>
#include "cfwrp.h"

#define MAX_TEXT 512
#define MAX_DEVICES 32

typedef struct {
	int Size;
	int Length;
	char *stID;
	char *stBuff;
} CFWRP_NLS;

typedef struct {
	char *stPFname;
	int dwPFname;
	int DEV_dwDeviceSize;
} CFWRP_NDS_PF;

typedef struct {
	int dwType;
	int fWiFi;
	char *stDevID;
	int dwDevID;
} CFWRP_NDS_PF_DEV;

static const struct {
	const char *id;
	const char *text;
} strings[] = {
	{ "IDS_WARNING_ADMIN", "A guest user can't use this program. Sign in with a user account." },
	{ "IDS_WARNING_FUS", "This program is already in use by another signed-in user. " },
	{ "IDS_CONNECT", "Connect" },
	{ "IDS_TRAY_QC_DISCONNECT", "Disconnect" },
};

static struct {
	int read;
	char name[MAX_TEXT];
	int count;
	struct {
		int type;
		int wifi;
		char id[MAX_TEXT];
	} device[MAX_DEVICES];
} profile;

CFWRP_EXPORT int CFWRP_CALL CFWRP_NdsLoadString(CFWRP_NLS *nls)
{
	size_t i;
	for (i = 0; i < sizeof strings / sizeof strings[0]; i++) {
		if (nls->stID != NULL && strcmp(nls->stID, strings[i].id) == 0) {
			cfwrp_copy(nls->stBuff, nls->Size, strings[i].text);
			nls->Length = nls->stBuff != NULL ? (int)strlen(nls->stBuff) : 0;
			return 1;
		}
	}
	return 0;
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_NDS_GetCurrentProfile(CFWRP_NDS_PF *pf)
{
	char line[MAX_TEXT + 32];
	FILE *file = fopen("CFWRP_CS.txt", "r");
	memset(&profile, 0, sizeof profile);
	profile.read = 1;
	if (file != NULL) {
		if (fgets(line, sizeof line, file) != NULL) {
			line[strcspn(line, "\r\n")] = '\0';
			cfwrp_copy(profile.name, MAX_TEXT - 1, line);
		}
		while (profile.count < MAX_DEVICES && fgets(line, sizeof line, file) != NULL) {
			if (sscanf(line, "%d %d %511[^\r\n]", &profile.device[profile.count].type,
					&profile.device[profile.count].wifi, profile.device[profile.count].id) == 3) {
				profile.count++;
			}
		}
		fclose(file);
	}
	pf->dwPFname = (int)strlen(profile.name);
	pf->DEV_dwDeviceSize = profile.count;
	return 0;
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_NDS_GetMemCurrentProfile(CFWRP_NDS_PF *pf)
{
	if (!profile.read) {
		return CFWRP_ERR_NOT_READ;
	}
	cfwrp_copy(pf->stPFname, pf->dwPFname, profile.name);
	pf->DEV_dwDeviceSize = profile.count;
	return 0;
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_NDS_GetCurrentProfileDevice(int index, CFWRP_NDS_PF_DEV *dev)
{
	if (!profile.read) {
		return CFWRP_ERR_NOT_READ;
	}
	if (index < 0 || index >= profile.count) {
		return CFWRP_ERR_INDEX;
	}
	dev->dwType = profile.device[index].type;
	dev->fWiFi = profile.device[index].wifi;
	dev->dwDevID = (int)strlen(profile.device[index].id);
	return 0;
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_NDS_GetMemCurrentProfileDevice(int index, CFWRP_NDS_PF_DEV *dev)
{
	int result = CFWRP_NDS_GetCurrentProfileDevice(index, dev);
	if (result == 0) {
		cfwrp_copy(dev->stDevID, dev->dwDevID, profile.device[index].id);
	}
	return result;
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_NDS_GetCurrentProfileMemClear(void)
{
	memset(&profile, 0, sizeof profile);
	return 0;
}
