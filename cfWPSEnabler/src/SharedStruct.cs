/*
 * Declares data classes laid out sequentially so that their field order holds when marshaled. Most
 * of them pair each string stX with an int dwX that gives its size. A caller sets the dw counts
 * first and then calls InitAllocData, which replaces any null or too-short string with a
 * NUL-filled one of count+1 characters and leaves longer strings alone. Constructors start every
 * field at null or zero; only CFWRP_DB_Selparam allocates its buffer at construction. A few
 * classes hold only plain ints: status codes and a position.
 */
using System;
using System.Runtime.InteropServices;

//取得情報用
/**
*+++NStructHeader+++
* NAME         : CFWRP_DR_Status
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DR_Status
{
    /// <summary>
    /// A single int, zeroed by the constructor; the class has no buffer and no allocation method.
    /// </summary>
    public int iStatus;
    public CFWRP_DR_Status()
    {
        iStatus = 0;
    }
};
/**
*+++NStructHeader+++
* NAME         : CFWRP_DR_Size
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DR_Size
{
    /// <summary>
    /// A lone int starting at 0; unlike most classes below, it has no paired string to allocate.
    /// </summary>
    public int dwSize;
    public CFWRP_DR_Size()
    {
        dwSize = 0;
    }
}
/**
*+++NStructHeader+++
* NAME         : CFWRP_DR_AdapterList
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DR_AdapterList
{
    /// <summary>
    /// The nine ints before stDeviceID stand alone and InitAllocData never reads them. From
    /// stDeviceID on, every string is followed by the int that serves as its length.
    /// </summary>
    public int dwDeviceType;
    public int dwAdapterType;
    public int dwDevStatus;
    public int dwDevConnect;
    public int dwLinkSpeed;
    public int dwInternal;
    public int dwFirewall;
    public int dwArrayNumber;
    public int dwDispNumber;
    /// <summary>
    /// A string here can end up longer than its count, since allocation only ever grows a buffer
    /// and never shrinks it.
    /// </summary>
    public String stDeviceID;
    public int dwDeviceID;
    public String stDesc;
    public int dwDesc;
    public String stDevDesc;
    public int dwDevDesc;
    public String stMacAddress;
    public int dwMacAddress;
    public String stIPAddress;
    public int dwIPAddress;
    public String stSubnetMask;
    public int dwSubnetMask;
    public String stGateway;
    public int dwGateway;
    public String stDNS;
    public int dwDNS;
    public String stWINS;
    public int dwWINS;
    public String stProxy;
    public int dwProxy;
    public String stReserved1;
    public int dwReserved1;
    public String stReserved2;
    public int dwReserved2;
    /// <summary>
    /// Because every count starts at 0, calling InitAllocData without setting counts gives each of
    /// the twelve strings a one-character NUL buffer.
    /// </summary>
    public CFWRP_DR_AdapterList()
    {
        dwDeviceType = 0;
        dwAdapterType = 0;
        dwDevStatus = 0;
        dwDevConnect = 0;
        dwLinkSpeed = 0;
        dwInternal = 0;
        dwFirewall = 0;
        dwArrayNumber = 0;
        dwDispNumber = 0;
        stDeviceID = null;
        dwDeviceID = 0;
        stDesc = null;
        dwDesc = 0;
        stDevDesc = null;
        dwDevDesc = 0;
        stMacAddress = null;
        dwMacAddress = 0;
        stIPAddress = null;
        dwIPAddress = 0;
        stSubnetMask = null;
        dwSubnetMask = 0;
        stGateway = null;
        dwGateway = 0;
        stDNS = null;
        dwDNS = 0;
        stWINS = null;
        dwWINS = 0;
        stProxy = null;
        dwProxy = 0;
        stReserved1 = null;
        dwReserved1 = 0;
        stReserved2 = null;
        dwReserved2 = 0;
    }
    /// <summary>
    /// Each pair is checked on its own, so one string can be replaced while a longer neighbour
    /// keeps its text.
    /// </summary>
    public void InitAllocData(int type)
    {
        // Example: with dwDeviceID = 10 and stDeviceID null, the string becomes 11 NULs. A
        // 20-character or 10-character string is kept, since only Length < 10 replaces it. A count
        // of -1 on a null string yields an empty string. A smaller count makes new string throw. A
        // count of int.MaxValue cannot be incremented into a valid length, so that allocation
        // fails too.
        if ((null == this.stDeviceID) || (this.stDeviceID.Length < this.dwDeviceID)) { this.stDeviceID = new string('\0', this.dwDeviceID + 1); };
        if ((null == this.stDesc) || (this.stDesc.Length < this.dwDesc)) { this.stDesc = new string('\0', this.dwDesc + 1); };
        if ((null == this.stDevDesc) || (this.stDevDesc.Length < this.dwDevDesc)) { this.stDevDesc = new string('\0', this.dwDevDesc + 1); };
        if ((null == this.stMacAddress) || (this.stMacAddress.Length < this.dwMacAddress)) { this.stMacAddress = new string('\0', this.dwMacAddress + 1); };
        if ((null == this.stIPAddress) || (this.stIPAddress.Length < this.dwIPAddress)) { this.stIPAddress = new string('\0', this.dwIPAddress + 1); };
        if ((null == this.stSubnetMask) || (this.stSubnetMask.Length < this.dwSubnetMask)) { this.stSubnetMask = new string('\0', this.dwSubnetMask + 1); };
        if ((null == this.stGateway) || (this.stGateway.Length < this.dwGateway)) { this.stGateway = new string('\0', this.dwGateway + 1); };
        if ((null == this.stDNS) || (this.stDNS.Length < this.dwDNS)) { this.stDNS = new string('\0', this.dwDNS + 1); };
        if ((null == this.stWINS) || (this.stWINS.Length < this.dwWINS)) { this.stWINS = new string('\0', this.dwWINS + 1); };
        if ((null == this.stProxy) || (this.stProxy.Length < this.dwProxy)) { this.stProxy = new string('\0', this.dwProxy + 1); };
        if ((null == this.stReserved1) || (this.stReserved1.Length < this.dwReserved1)) { this.stReserved1 = new string('\0', this.dwReserved1 + 1); };
        if ((null == this.stReserved2) || (this.stReserved2.Length < this.dwReserved2)) { this.stReserved2 = new string('\0', this.dwReserved2 + 1); };
    }
}

/**
*+++NStructHeader+++
* NAME         : CFWRP_DR_AdapterInfo
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DR_AdapterInfo
{
    /// <summary>
    /// Made entirely of string-and-length pairs, eighteen of them. Here dwDevStatus and
    /// dwAdapterType are lengths, while in CFWRP_DR_AdapterList the same names are standalone ints
    /// that allocation never reads.
    /// </summary>
    public String stDeviceID;
    public int dwDeviceID;
    public String stTitle;
    public int dwTitle;
    public String stDesc;
    public int dwDesc;
    public String stDevStatus;
    public int dwDevStatus;
    public String stMacAddress;
    public int dwMacAddress;
    public String stAdapterType;
    public int dwAdapterType;
    public String stEncryption;
    public int dwEncryption;
    public String stAuthentication;
    public int dwAuthentication;
    public String stNetworkType;
    public int dwNetworkType;
    public String stIPAddress1;
    public int dwIPAddress1;
    public String stIPAddress2;
    public int dwIPAddress2;
    public String stSubnetMask;
    public int dwSubnetMask;
    public String stGateway;
    public int dwGateway;
    public String stDNS;
    public int dwDNS;
    public String stWINS;
    public int dwWINS;
    public String stAdvanced;
    public int dwAdvanced;
    public String stReserved1;
    public int dwReserved1;
    public String stReserved2;
    public int dwReserved2;

    /// <summary>
    /// Leaves all eighteen strings null, so code that reads one before InitAllocData sees null
    /// rather than a buffer.
    /// </summary>
    public CFWRP_DR_AdapterInfo()
    {
        stDeviceID = null;
        dwDeviceID = 0;
        stTitle = null;
        dwTitle = 0;
        stDesc = null;
        dwDesc = 0;
        stDevStatus = null;
        dwDevStatus = 0;
        stMacAddress = null;
        dwMacAddress = 0;
        stAdapterType = null;
        dwAdapterType = 0;
        stEncryption = null;
        dwEncryption = 0;
        stAuthentication = null;
        dwAuthentication = 0;
        stNetworkType = null;
        dwNetworkType = 0;
        stIPAddress1 = null;
        dwIPAddress1 = 0;
        stIPAddress2 = null;
        dwIPAddress2 = 0;
        stSubnetMask = null;
        dwSubnetMask = 0;
        stGateway = null;
        dwGateway = 0;
        stDNS = null;
        dwDNS = 0;
        stWINS = null;
        dwWINS = 0;
        stAdvanced = null;
        dwAdvanced = 0;
        stReserved1 = null;
        dwReserved1 = 0;
        stReserved2 = null;
        dwReserved2 = 0;
    }
    /// <summary>
    /// Covers all eighteen pairs in declaration order. A replaced string is exactly count+1 long; a
    /// kept string keeps whatever larger length it already had.
    /// </summary>
    public void InitAllocData(int type)
    {
        if ((null == this.stDeviceID) || (this.stDeviceID.Length < this.dwDeviceID)) { this.stDeviceID = new string('\0', this.dwDeviceID + 1); };
        if ((null == this.stTitle) || (this.stTitle.Length < this.dwTitle)) { this.stTitle = new string('\0', this.dwTitle + 1); };
        if ((null == this.stDesc) || (this.stDesc.Length < this.dwDesc)) { this.stDesc = new string('\0', this.dwDesc + 1); };
        if ((null == this.stDevStatus) || (this.stDevStatus.Length < this.dwDevStatus)) { this.stDevStatus = new string('\0', this.dwDevStatus + 1); };
        if ((null == this.stMacAddress) || (this.stMacAddress.Length < this.dwMacAddress)) { this.stMacAddress = new string('\0', this.dwMacAddress + 1); };
        if ((null == this.stAdapterType) || (this.stAdapterType.Length < this.dwAdapterType)) { this.stAdapterType = new string('\0', this.dwAdapterType + 1); };
        if ((null == this.stEncryption) || (this.stEncryption.Length < this.dwEncryption)) { this.stEncryption = new string('\0', this.dwEncryption + 1); };
        if ((null == this.stAuthentication) || (this.stAuthentication.Length < this.dwAuthentication)) { this.stAuthentication = new string('\0', this.dwAuthentication + 1); };
        if ((null == this.stNetworkType) || (this.stNetworkType.Length < this.dwNetworkType)) { this.stNetworkType = new string('\0', this.dwNetworkType + 1); };
        if ((null == this.stIPAddress1) || (this.stIPAddress1.Length < this.dwIPAddress1)) { this.stIPAddress1 = new string('\0', this.dwIPAddress1 + 1); };
        if ((null == this.stIPAddress2) || (this.stIPAddress2.Length < this.dwIPAddress2)) { this.stIPAddress2 = new string('\0', this.dwIPAddress2 + 1); };
        if ((null == this.stSubnetMask) || (this.stSubnetMask.Length < this.dwSubnetMask)) { this.stSubnetMask = new string('\0', this.dwSubnetMask + 1); };
        if ((null == this.stGateway) || (this.stGateway.Length < this.dwGateway)) { this.stGateway = new string('\0', this.dwGateway + 1); };
        if ((null == this.stDNS) || (this.stDNS.Length < this.dwDNS)) { this.stDNS = new string('\0', this.dwDNS + 1); };
        if ((null == this.stWINS) || (this.stWINS.Length < this.dwWINS)) { this.stWINS = new string('\0', this.dwWINS + 1); };
        if ((null == this.stAdvanced) || (this.stAdvanced.Length < this.dwAdvanced)) { this.stAdvanced = new string('\0', this.dwAdvanced + 1); };
        if ((null == this.stReserved1) || (this.stReserved1.Length < this.dwReserved1)) { this.stReserved1 = new string('\0', this.dwReserved1 + 1); };
        if ((null == this.stReserved2) || (this.stReserved2.Length < this.dwReserved2)) { this.stReserved2 = new string('\0', this.dwReserved2 + 1); };
    }

};
/**
*+++NStructHeader+++
* NAME         : CFWRP_DR_LineInfo
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DR_LineInfo
{
    /// <summary>
    /// Seven pairs. Here stLinkSpeed is a text buffer sized by dwLinkSpeed, unlike the standalone
    /// integer dwLinkSpeed in CFWRP_DR_AdapterList.
    /// </summary>
    public String stDeviceID;
    public int dwDeviceID;
    public String stTitle;
    public int dwTitle;
    public String stStatus;
    public int dwStatus;
    public String stAdapterType;
    public int dwAdapterType;
    public String stLinkSpeed;
    public int dwLinkSpeed;
    public String stReserved1;
    public int dwReserved1;
    public String stReserved2;
    public int dwReserved2;

    /// <summary>
    /// With the counts zeroed, a bare InitAllocData call yields seven one-character NUL strings.
    /// </summary>
    public CFWRP_DR_LineInfo()
    {
        stDeviceID = null;
        dwDeviceID = 0;
        stTitle = null;
        dwTitle = 0;
        stStatus = null;
        dwStatus = 0;
        stAdapterType = null;
        dwAdapterType = 0;
        stLinkSpeed = null;
        dwLinkSpeed = 0;
        stReserved1 = null;
        dwReserved1 = 0;
        stReserved2 = null;
        dwReserved2 = 0;
    }
    /// <summary>
    /// Example: with dwTitle = 31 and stTitle holding 12 characters, stTitle becomes 32 NULs and
    /// its old text is lost. Fields whose buffers already fit keep their contents.
    /// </summary>
    public void InitAllocData(int type)
    {
        if ((null == this.stDeviceID) || (this.stDeviceID.Length < this.dwDeviceID)) { this.stDeviceID = new string('\0', this.dwDeviceID + 1); };
        if ((null == this.stTitle) || (this.stTitle.Length < this.dwTitle)) { this.stTitle = new string('\0', this.dwTitle + 1); };
        if ((null == this.stStatus) || (this.stStatus.Length < this.dwStatus)) { this.stStatus = new string('\0', this.dwStatus + 1); };
        if ((null == this.stAdapterType) || (this.stAdapterType.Length < this.dwAdapterType)) { this.stAdapterType = new string('\0', this.dwAdapterType + 1); };
        if ((null == this.stLinkSpeed) || (this.stLinkSpeed.Length < this.dwLinkSpeed)) { this.stLinkSpeed = new string('\0', this.dwLinkSpeed + 1); };
        if ((null == this.stReserved1) || (this.stReserved1.Length < this.dwReserved1)) { this.stReserved1 = new string('\0', this.dwReserved1 + 1); };
        if ((null == this.stReserved2) || (this.stReserved2.Length < this.dwReserved2)) { this.stReserved2 = new string('\0', this.dwReserved2 + 1); };
    }

};
/**
*+++NStructHeader+++
* NAME         : CFWRP_DR_RouterApInfo
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DR_RouterApInfo
{
    /// <summary>
    /// Five pairs, the same shape as CFWRP_DR_InternetInfo below; the two classes differ only in
    /// name.
    /// </summary>
    public String stDeviceID;
    public int dwDeviceID;
    public String stTitle;
    public int dwTitle;
    public String stComment;
    public int dwComment;
    public String stReserved1;
    public int dwReserved1;
    public String stReserved2;
    public int dwReserved2;

    public CFWRP_DR_RouterApInfo()
    {
        stDeviceID = null;
        dwDeviceID = 0;
        stTitle = null;
        dwTitle = 0;
        stComment = null;
        dwComment = 0;
        stReserved1 = null;
        dwReserved1 = 0;
        stReserved2 = null;
        dwReserved2 = 0;
    }
    /// <summary>
    /// After a call that returns normally, no string in this class is null, because even a count of
    /// 0 yields one NUL.
    /// </summary>
    public void InitAllocData(int type)
    {
        if ((null == this.stDeviceID) || (this.stDeviceID.Length < this.dwDeviceID)) { this.stDeviceID = new string('\0', this.dwDeviceID + 1); };
        if ((null == this.stTitle) || (this.stTitle.Length < this.dwTitle)) { this.stTitle = new string('\0', this.dwTitle + 1); };
        if ((null == this.stComment) || (this.stComment.Length < this.dwComment)) { this.stComment = new string('\0', this.dwComment + 1); };
        if ((null == this.stReserved1) || (this.stReserved1.Length < this.dwReserved1)) { this.stReserved1 = new string('\0', this.dwReserved1 + 1); };
        if ((null == this.stReserved2) || (this.stReserved2.Length < this.dwReserved2)) { this.stReserved2 = new string('\0', this.dwReserved2 + 1); };
    }

};
/**
*+++NStructHeader+++
* NAME         : CFWRP_DR_InternetInfo
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DR_InternetInfo
{
    public String stDeviceID;
    public int dwDeviceID;
    public String stTitle;
    public int dwTitle;
    public String stComment;
    public int dwComment;
    public String stReserved1;
    public int dwReserved1;
    public String stReserved2;
    public int dwReserved2;

    /// <summary>
    /// Same reset as the router class: five null strings and five zero counts.
    /// </summary>
    public CFWRP_DR_InternetInfo()
    {
        stDeviceID = null;
        dwDeviceID = 0;
        stTitle = null;
        dwTitle = 0;
        stComment = null;
        dwComment = 0;
        stReserved1 = null;
        dwReserved1 = 0;
        stReserved2 = null;
        dwReserved2 = 0;
    }
    /// <summary>
    /// Runs the same five checks as the router class. If one allocation throws on a bad count, the
    /// fields after it are left unchanged.
    /// </summary>
    public void InitAllocData(int type)
    {
        if ((null == this.stDeviceID) || (this.stDeviceID.Length < this.dwDeviceID)) { this.stDeviceID = new string('\0', this.dwDeviceID + 1); };
        if ((null == this.stTitle) || (this.stTitle.Length < this.dwTitle)) { this.stTitle = new string('\0', this.dwTitle + 1); };
        if ((null == this.stComment) || (this.stComment.Length < this.dwComment)) { this.stComment = new string('\0', this.dwComment + 1); };
        if ((null == this.stReserved1) || (this.stReserved1.Length < this.dwReserved1)) { this.stReserved1 = new string('\0', this.dwReserved1 + 1); };
        if ((null == this.stReserved2) || (this.stReserved2.Length < this.dwReserved2)) { this.stReserved2 = new string('\0', this.dwReserved2 + 1); };
    }

};
/**
*+++NStructHeader+++
* NAME         : CFWRP_DR_JudgmentStatus
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DR_JudgmentStatus
{
    /// <summary>
    /// The same single-int shape as CFWRP_DR_Status, starting at 0.
    /// </summary>
    public int iStatus;
    public CFWRP_DR_JudgmentStatus()
    {
        iStatus = 0;
    }
};
/**
*+++NStructHeader+++
* NAME         : CFWRP_DR_Position
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DR_Position
{
    /// <summary>
    /// Two coordinates, both starting at 0; there are no strings, so nothing needs allocating
    /// before use.
    /// </summary>
    public int iX;
    public int iY;
    public CFWRP_DR_Position()
    {
        iX = 0;
        iY = 0;
    }
};
/**
*+++NStructHeader+++
* NAME         : CFWRP_DB_Approach
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DB_Approach
{
    /// <summary>
    /// dwApproachNo and dwButtonType stand alone; the other four ints size stApproach,
    /// stRunBtnName, stRunFile and stAfterInformation.
    /// </summary>
    public int dwApproachNo;
    public String stApproach;
    public int dwApproach;
    public int dwButtonType;
    public String stRunBtnName;
    public int dwRunBtnName;
    public String stRunFile;
    public int dwRunFile;
    public String stAfterInformation;
    public int dwAfterInformation;

    /// <summary>
    /// All counts start at 0, including dwApproachNo and dwButtonType, which no allocation reads.
    /// </summary>
    public CFWRP_DB_Approach()
    {
        dwApproachNo = 0;
        stApproach = null;
        dwApproach = 0;
        dwButtonType = 0;
        stRunBtnName = null;
        dwRunBtnName = 0;
        stRunFile = null;
        dwRunFile = 0;
        stAfterInformation = null;
        dwAfterInformation = 0;
    }
    /// <summary>
    /// Only the four string pairs are touched, so the two standalone ints keep whatever was set.
    /// </summary>
    public void InitAllocData(int type)
    {
        if ((null == this.stApproach) || (this.stApproach.Length < this.dwApproach)) { this.stApproach = new string('\0', this.dwApproach + 1); };
        if ((null == this.stRunBtnName) || (this.stRunBtnName.Length < this.dwRunBtnName)) { this.stRunBtnName = new string('\0', this.dwRunBtnName + 1); };
        if ((null == this.stRunFile) || (this.stRunFile.Length < this.dwRunFile)) { this.stRunFile = new string('\0', this.dwRunFile + 1); };
        if ((null == this.stAfterInformation) || (this.stAfterInformation.Length < this.dwAfterInformation)) { this.stAfterInformation = new string('\0', this.dwAfterInformation + 1); };
    }
};

/**
*+++NStructHeader+++
* NAME         : CFWRP_DB_Diagtbl
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DB_Diagtbl
{
    /// <summary>
    /// The first five ints, dwCauseNo and dwApproachNum stand alone. dwEvent, dwPictureFile,
    /// dwCause and dwDeviceID size the four strings.
    /// </summary>
    public int dwAttribute;
    public int dwAttributeTcp;
    public int dwAttributeDev;
    public int dwOSType;
    public int dwDeviceType;
    public String stEvent;
    public int dwEvent;
    public String stPictureFile;
    public int dwPictureFile;
    public int dwCauseNo;
    public String stCause;
    public int dwCause;
    public int dwApproachNum;
    public String stDeviceID;
    public int dwDeviceID;

    public CFWRP_DB_Diagtbl()
    {
        dwAttribute = 0;
        dwAttributeTcp = 0;
        dwAttributeDev = 0;
        dwOSType = 0;
        dwDeviceType = 0;
        stEvent = null;
        dwEvent = 0;
        stPictureFile = null;
        dwPictureFile = 0;
        dwCauseNo = 0;
        stCause = null;
        dwCause = 0;
        dwApproachNum = 0;
        stDeviceID = null;
        dwDeviceID = 0;
    }
    /// <summary>
    /// Allocates in field order, stEvent first and stDeviceID last; dwDeviceType is not a string
    /// length and is never read here.
    /// </summary>
    public void InitAllocData(int type)
    {
        if ((null == this.stEvent) || (this.stEvent.Length < this.dwEvent)) { this.stEvent = new string('\0', this.dwEvent + 1); };
        if ((null == this.stPictureFile) || (this.stPictureFile.Length < this.dwPictureFile)) { this.stPictureFile = new string('\0', this.dwPictureFile + 1); };
        if ((null == this.stCause) || (this.stCause.Length < this.dwCause)) { this.stCause = new string('\0', this.dwCause + 1); };
        if ((null == this.stDeviceID) || (this.stDeviceID.Length < this.dwDeviceID)) { this.stDeviceID = new string('\0', this.dwDeviceID + 1); };
    }

};

/**
*+++NStructHeader+++
* NAME         : CFWRP_DB_Selparam
*---NStructHeader---
*/
[StructLayout(LayoutKind.Sequential)]
public class CFWRP_DB_Selparam
{
    /// <summary>
    /// Eight ints with no buffer, then stDeviceID with its length dwDeviceID.
    /// </summary>
    public int dwType;
    public int dwCauseNo;
    public int dwAttribMask;
    public int dwAttribute;
    public int dwAttribTcpMask;
    public int dwAttributeTcp;
    public int dwAttribDevMask;
    public int dwAttributeDev;
    public String stDeviceID;
    public int dwDeviceID;

    /// <summary>
    /// Unlike the other classes, construction alone produces a ready buffer; the eight leading ints
    /// start at 0.
    /// </summary>
    public CFWRP_DB_Selparam()
    {
        dwType = 0;
        dwCauseNo = 0;
        dwAttribMask = 0;
        dwAttribute = 0;
        dwAttribTcpMask = 0;
        dwAttributeTcp = 0;
        dwAttribDevMask = 0;
        dwAttributeDev = 0;
        stDeviceID = null;
        // The fixed count of 260 makes the next line allocate 261 NULs during construction. That
        // check always passes, because stDeviceID was set to null just before.
        dwDeviceID = 260;
        if ((null == this.stDeviceID) || (this.stDeviceID.Length < this.dwDeviceID)) { this.stDeviceID = new string('\0', this.dwDeviceID + 1); };
    }
};
