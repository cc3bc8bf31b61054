/*
 * Holds more sequentially laid-out classes whose constructors preset fixed buffer sizes. MyRECT
 * copies its five int arguments and leaves buff null. CFWRP_NLS and the two CFWRP_NDS_PF classes
 * build their NUL-filled strings up front instead of waiting for a separate allocation call.
 */
using System;
using System.Runtime.InteropServices;

//RECT
[StructLayout(LayoutKind.Sequential)]
public class MyRECT
{
    public int a;
    public int b;
    public int c;
    public int d;
    public String buff;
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
};

//CFWRP_NLS
[StructLayout(LayoutKind.Sequential)]
    public class CFWRP_NLS
    {
        public int Size;
        public int Length;
        public String stID;
        public String stBuff;

        public CFWRP_NLS()
        {
            // Size is 520, while stBuff gets 521 characters, one more than the stated size.
            Size = 520;
            Length = 0;
            stID = null;
            stBuff = new string('\0', 520 + 1);
        }
    };


/*+++NStructHeader+++
* NAME         : CFWRP_NDS_PF_NAME
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_NDS_PF_NAME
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
        // dwDataSize and the stPFname length are both 385, with no extra character, unlike
        // CFWRP_NLS.
        dwDataSize = 385;
        dwDataLength = 0;
        stPFname = new string('\0', 385);
    }

};

/*+++NStructHeader+++
* NAME         : CFWRP_NDS_PF_SELECTED
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_NDS_PF_SELECTED
{
    public int iSize;
    public int dwComp;
    public int dwDataSize;
    public int dwDataLength;
    public string stPFname;

    public CFWRP_NDS_PF_SELECTED()
    {
        // Uses the same 385-character buffer as CFWRP_NDS_PF_NAME; iSize starts at 0 rather than
        // at the buffer size.
        iSize = 0;
        dwComp = 0;
        dwDataSize = 385;
        dwDataLength = 0;
        stPFname = new string('\0', 385);
    }
};
