/*
 * Stand-in for CFWRPAR_CS.dll, the radar's native layer over the wireless switch, the Fn+F8 key,
 * the Wi-Fi networks in reach and the Bluetooth stack. The switch reads on (1), no Fn+F8
 * selection is in force (0), and the Bluetooth API opens.
 * The networks and Bluetooth devices come from CFWRPAR_CS.txt in the working folder, read afresh
 * at every call so that an edit shows at the next scan; one item a line, fields split by '|':
 *   local|<name>|<COMM1>|<COMM2>|<icon>        the PC's own Bluetooth device
 *   wifi|<SSID>|<COMM1>|<COMM2>|<level 1-5>|<802.11 type>|<connected 0/1>
 *   bt|<name>|<COMM1>|<COMM2>|<icon>           a Bluetooth device in reach
 * Lists are read as cfmain reads its profile: the number of items (...Size), then each item by
 * index, first its lengths (Get...), then, into the strings the caller sized from them, its
 * texts (GetMem...). CFWRP_WI_Connect marks the network given connected and the others not;
 * CFWRP_WI_Disconnect marks it not connected. With no file there is nothing in reach.
 */
#include <stdio.h>
#include <stdlib.h>
#include "cfwrp.h"

#define DATA_FILE "CFWRPAR_CS.txt"
#define MAX_LINE 1024
#define MAX_LINES 256
#define MAX_FIELDS 8
#define WIFI_FIELDS 7
#define BT_FIELDS 5

typedef struct {
	int iStatus;
} CFWRP_AR_Status;

typedef struct {
	int dwSize;
} CFWRP_AR_Size;

typedef struct {
	char *stSSID;
	int dwSSID;
	char *stCOMM1;
	int dwCOMM1;
	char *stCOMM2;
	int dwCOMM2;
	char *stCOMM3;
	int dwCOMM3;
	int dwLEVEL;
	int dwCON;
	int dwWEP;
	int dwADHOC;
	int dwICON;
	int dwTAGICON;
	int dw802_11TYPE;
	int dwSID;
} CFWRP_WI_AvailableList;

/* The layout of both CFWRP_BT_LocalDeviceInfo and CFWRP_BT_RemoteDeviceList. */
typedef struct {
	char *stFNAME;
	int dwFNAME;
	char *stCOMM1;
	int dwCOMM1;
	char *stCOMM2;
	int dwCOMM2;
	char *stCOMM3;
	int dwCOMM3;
	int dwLEVEL;
	int dwCON;
	int dwICON;
	int dwTAGICON;
	int dwCLASSOFDEV;
	char *stFNBALLOON;
	int dwFNBALLOON;
	int dwSID;
} CFWRP_BT_Device;

/* Splits line in place at each '|', dropping the line end; returns the number of fields. */
static int split(char *line, char **fields)
{
	int n = 1;
	line[strcspn(line, "\r\n")] = '\0';
	fields[0] = line;
	while (n < MAX_FIELDS && (line = strchr(line, '|')) != NULL) {
		*line++ = '\0';
		fields[n++] = line;
	}
	return n;
}

/*
 * Reads the data file and returns how many lines of the given kind it holds; when line is given,
 * the index-th of them is copied there and split into fields.
 */
static int find_line(const char *kind, int nfields, int index, char *line, char **fields)
{
	char buffer[MAX_LINE];
	char *f[MAX_FIELDS];
	int count = 0;
	int i;
	FILE *file = fopen(DATA_FILE, "r");
	if (file == NULL) {
		return 0;
	}
	while (fgets(buffer, sizeof buffer, file) != NULL) {
		if (split(buffer, f) >= nfields && strcmp(f[0], kind) == 0) {
			if (line != NULL && count == index) {
				memcpy(line, buffer, sizeof buffer);
				for (i = 0; i < nfields; i++) {
					fields[i] = line + (f[i] - buffer);
				}
			}
			count++;
		}
	}
	fclose(file);
	return count;
}

static int level(const char *text)
{
	int value = atoi(text);
	return value < 1 ? 1 : value > 5 ? 5 : value;
}

/* Writes the lengths and numbers of a network, or with fill its texts. */
static int wifi_item(int index, CFWRP_WI_AvailableList *item, int fill)
{
	char line[MAX_LINE];
	char *f[MAX_FIELDS];
	if (index < 0 || index >= find_line("wifi", WIFI_FIELDS, index, line, f)) {
		return CFWRP_ERR_INDEX;
	}
	if (fill) {
		cfwrp_copy(item->stSSID, item->dwSSID, f[1]);
		cfwrp_copy(item->stCOMM1, item->dwCOMM1, f[2]);
		cfwrp_copy(item->stCOMM2, item->dwCOMM2, f[3]);
		cfwrp_copy(item->stCOMM3, item->dwCOMM3, "");
		return 0;
	}
	item->dwSSID = (int)strlen(f[1]);
	item->dwCOMM1 = (int)strlen(f[2]);
	item->dwCOMM2 = (int)strlen(f[3]);
	item->dwCOMM3 = 0;
	item->dwLEVEL = level(f[4]);
	item->dw802_11TYPE = atoi(f[5]);
	item->dwCON = atoi(f[6]);
	return 0;
}

/* Writes the lengths and icon of a Bluetooth device of the given kind, or with fill its texts. */
static int bt_device(const char *kind, int index, CFWRP_BT_Device *dev, int fill)
{
	char line[MAX_LINE];
	char *f[MAX_FIELDS];
	if (index < 0 || index >= find_line(kind, BT_FIELDS, index, line, f)) {
		return CFWRP_ERR_INDEX;
	}
	if (fill) {
		cfwrp_copy(dev->stFNAME, dev->dwFNAME, f[1]);
		cfwrp_copy(dev->stCOMM1, dev->dwCOMM1, f[2]);
		cfwrp_copy(dev->stCOMM2, dev->dwCOMM2, f[3]);
		cfwrp_copy(dev->stCOMM3, dev->dwCOMM3, "");
		cfwrp_copy(dev->stFNBALLOON, dev->dwFNBALLOON, "");
		return 0;
	}
	dev->dwFNAME = (int)strlen(f[1]);
	dev->dwCOMM1 = (int)strlen(f[2]);
	dev->dwCOMM2 = (int)strlen(f[3]);
	dev->dwCOMM3 = 0;
	dev->dwFNBALLOON = 0;
	dev->dwICON = atoi(f[4]);
	return 0;
}

static int same(const char *a, const char *b)
{
	return a != NULL && b != NULL && strcmp(a, b) == 0;
}

/* Splits a copy of line into f; returns whether it is a network's line. */
static int is_wifi(const char *line, char *copy, char **f)
{
	memcpy(copy, line, MAX_LINE);
	return split(copy, f) >= WIFI_FIELDS && strcmp(f[0], "wifi") == 0;
}

/* Whether a network's fields are the network given: the same SSID, COMM1 and 802.11 type. */
static int is_network(char **f, const CFWRP_WI_AvailableList *item)
{
	return same(f[1], item->stSSID) && same(f[2], item->stCOMM1) && atoi(f[5]) == item->dw802_11TYPE;
}

/*
 * Rewrites the data file with the network given marked connected or not; connecting marks every
 * other network not connected. A network the file doesn't hold changes nothing.
 */
static int set_connected(const CFWRP_WI_AvailableList *item, int connect)
{
	static char lines[MAX_LINES][MAX_LINE];
	char copy[MAX_LINE];
	char *f[MAX_FIELDS];
	int n = 0;
	int i;
	int found = 0;
	FILE *file = fopen(DATA_FILE, "r");
	if (file == NULL) {
		return CFWRP_ERR_INDEX;
	}
	while (n < MAX_LINES && fgets(lines[n], MAX_LINE, file) != NULL) {
		found |= is_wifi(lines[n], copy, f) && is_network(f, item);
		n++;
	}
	fclose(file);
	if (!found || (file = fopen(DATA_FILE, "w")) == NULL) {
		return CFWRP_ERR_INDEX;
	}
	for (i = 0; i < n; i++) {
		int wifi = is_wifi(lines[i], copy, f);
		int match = wifi && is_network(f, item);
		if (match || (wifi && connect)) {
			fprintf(file, "wifi|%s|%s|%s|%s|%s|%d\n", f[1], f[2], f[3], f[4], f[5], match && connect);
		}
		else {
			fputs(lines[i], file);
		}
	}
	fclose(file);
	return 0;
}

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

CFWRP_EXPORT int CFWRP_CALL CFWRP_WI_GetAvailableListSize(CFWRP_AR_Size *size)
{
	size->dwSize = find_line("wifi", WIFI_FIELDS, -1, NULL, NULL);
	return 0;
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_WI_GetAvailableList(int index, CFWRP_WI_AvailableList *item)
{
	return wifi_item(index, item, 0);
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_WI_GetMemAvailableList(int index, CFWRP_WI_AvailableList *item)
{
	return wifi_item(index, item, 1);
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_WI_Connect(CFWRP_WI_AvailableList *item)
{
	return set_connected(item, 1);
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_WI_Disconnect(CFWRP_WI_AvailableList *item)
{
	return set_connected(item, 0);
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_BT_GetLocalDeviceInfo(CFWRP_BT_Device *dev)
{
	return bt_device("local", 0, dev, 0);
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_BT_GetMemLocalDeviceInfo(CFWRP_BT_Device *dev)
{
	return bt_device("local", 0, dev, 1);
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_BT_GetRemoteDeviceListSize(CFWRP_AR_Size *size)
{
	size->dwSize = find_line("bt", BT_FIELDS, -1, NULL, NULL);
	return 0;
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_BT_GetRemoteDeviceList(int index, CFWRP_BT_Device *dev)
{
	return bt_device("bt", index, dev, 0);
}

CFWRP_EXPORT int CFWRP_CALL CFWRP_BT_GetMemRemoteDeviceList(int index, CFWRP_BT_Device *dev)
{
	return bt_device("bt", index, dev, 1);
}
