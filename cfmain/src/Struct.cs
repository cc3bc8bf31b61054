/*
 * Declares aliases that give Windows-style type names to .NET types. Also declares classes with
 * sequential field layout, built from int and string fields that start at fixed sizes. CFWRP_NLS
 * is the one shown in use: WiFiStar passes it in and out of a native string-loading call.
 */
using System;
using System.Runtime.InteropServices;

/*
	DEVMGR
*/
using DEN_HANDLE = System.IntPtr;
using HDEVINFO = System.IntPtr;
using HKEY = System.IntPtr;

/*
	NDIS
*/
using NDIS_ADAPTER_HANDLE = System.IntPtr;
using NDIS_HANDLE = System.IntPtr;

/*
	WZC
*/
using BYTE = System.Byte;
using DWORD = System.UInt32;
using GUID = System.Guid;
using HANDLE = System.UInt32;
using LPARAM = System.IntPtr;
using LPWSTR = System.String;
using PBYTE = System.Byte;
using PVOID = System.IntPtr;
using UCHAR = System.Byte;
using UINT = System.UInt32;
using ULONG = System.UInt32;
using UNICODE_STRING = System.String;
using USHORT = System.UInt16;
using WCHAR = System.Char;
using WLAN_REASON_CODE = System.UInt32;
using WParam = System.UInt32;
using PWLAN_RATE_SET = System.UInt16;

[StructLayout(LayoutKind.Sequential)] public class MyRECT
{
	public int a;
	public int b;
	public int c;
	public int d;
	public string buff;
	public int s;
	public MyRECT(int a, int b, int c, int d, int s)
	{
		this.a = a;
		this.b = b;
		this.c = c;
		this.d = d;
		this.s = s;
		this.buff = null;
	}
}

/// <summary>
/// The caller sets stID and reads stBuff only after the native call returns true, as WiFiStar does.
/// </summary>
[StructLayout(LayoutKind.Sequential)] public class CFWRP_NLS
{
	public int Size;
	public int Length;
	public string stID;
	public string stBuff;
	public CFWRP_NLS()
	{
		// stBuff starts as 521 NUL characters, one more than Size.
		this.Size = 520;
		this.Length = 0;
		this.stID = null;
		this.stBuff = new string('\0', 521);
	}
}
[StructLayout(LayoutKind.Sequential)] public class CFWRP_NDS_PF_NAME
{
	public int index;
	public int dwNumber;
	public int dwDataSize;
	public int dwDataLength;
	public string stPFname;
	public CFWRP_NDS_PF_NAME()
	{
		index = 0;
		dwNumber = 0;
		// dwDataSize matches the 385 NUL characters that stPFname starts with.
		// CFWRP_NDS_PF_SELECTED below starts with the same pair of values.
		dwDataSize = 385;
		dwDataLength = 0;
		stPFname = new string('\0', 385);
	}
}
[StructLayout(LayoutKind.Sequential)] public class CFWRP_NDS_PF_SELECTED
{
	public int iSize;
	public int dwComp;
	public int dwDataSize;
	public int dwDataLength;
	public string stPFname;
	public CFWRP_NDS_PF_SELECTED()
	{
		iSize = 0;
		dwComp = 0;
		dwDataSize = 385;
		dwDataLength = 0;
		stPFname = new string('\0', 385);
	}
}
