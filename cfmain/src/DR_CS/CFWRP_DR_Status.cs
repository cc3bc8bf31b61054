/*
 * Data holders for device and adapter queries, each class keeping its fields in declared order
 * through sequential layout. Most fields come in pairs: a string and an Int32 size with the same
 * suffix, such as stDesc and dwDesc. A constructor leaves every string null and every number zero.
 * InitAllocData then reads the size fields and replaces any string that is null or shorter than
 * its size with a new string of size + 1 '\0' characters, so sizes must be set before that call
 * for the strings to fit. CFWRP_DR_Status and CFWRP_DR_Size hold one Int32 each and have no such
 * step.
 */
using System;
using System.Runtime.InteropServices;

namespace DR_CS
{
    /// <summary>
    /// <br/>機能概要：ステータス構造体<br/>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_DR_Status
    {
        /// <summary>
        /// <br/>ステータス<br/>
        /// </summary>
        public Int32 iStatus;

        /// <summary>
        /// <br/>コンストラクタ<br/>
        /// </summary>
        public CFWRP_DR_Status()
        {
            // This field is the only member, so with sequential layout the object's marshaled form
            // is a single 32-bit integer; zero is its value until something writes it.
            this.iStatus = 0;
        }
    }

    /// <summary>
    /// <br/>機能概要：サイズ構造体<br/>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_DR_Size
    {
        /// <summary>
        /// <br/>取得サイズ<br/>
        /// </summary>
        public Int32 dwSize;

        /// <summary>
        /// <br/>コンストラクタ<br/>
        /// </summary>
        public CFWRP_DR_Size()
        {
            // As with the status class, the marshaled form is one Int32, and zero here is the
            // starting state, not a measured size.
            this.dwSize = 0;
        }
    }

    /// <summary>
    /// <br/>機能概要：アダプタリスト構造体<br/>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_DR_AdapterList
    {
        /// <summary>
        /// <br/>デバイスタイプ<br/>
        /// </summary>
        public Int32 dwDeviceType;
        /// <summary>
        /// <br/>アダプタタイプ<br/>
        /// </summary>
        public Int32 dwAdapterType;
        /// <summary>
        /// <br/>デバイス状態<br/>
        /// </summary>
        public Int32 dwDevStatus;
        /// <summary>
        /// <br/>接続状態<br/>
        /// </summary>
        public Int32 dwDevConnect;
        /// <summary>
        /// <br/>リンク速度<br/>
        /// </summary>
        public Int32 dwLinkSpeed;
        /// <summary>
        /// <br/>内蔵判別フラグ<br/>
        /// </summary>
        public Int32 dwInternal;
        /// <summary>
        /// <br/>ファイアウォール判別フラグ<br/>
        /// </summary>
        public Int32 dwFirewall;
        /// <summary>
        /// ListViewArrayvector配列No<br/>
        /// </summary>
        public Int32 dwArrayNumber;
        /// <summary>
        /// 表示切換判断用<br/>
        /// </summary>
        public Int32 dwDispNumber;
        /// <summary>
        /// <br/>デバイスIDポインタ<br/>
        /// </summary>
        public string stDeviceID;
        /// <summary>
        /// <br/>デバイスID文字列サイズ<br/>
        /// </summary>
        public Int32 dwDeviceID;
        /// <summary>
        /// <br/>名称ポインタ<br/>
        /// </summary>
        public string stDesc;
        /// <summary>
        /// <br/>名称文字列サイズ<br/>
        /// </summary>
        public Int32 dwDesc;
        /// <summary>
        /// <br/>ドライバ説明ポインタ<br/>
        /// </summary>
        public string stDevDesc;
        /// <summary>
        /// <br/>ドライバ説明文字列サイズ<br/>
        /// </summary>
        public Int32 dwDevDesc;
        /// <summary>
        /// <br/>MACアドレス<br/>
        /// </summary>
        public string stMacAddress;
        /// <summary>
        /// <br/>MACアドレス文字列サイズ<br/>
        /// </summary>
        public Int32 dwMacAddress;
        /// <summary>
        /// <br/>IPアドレス<br/>
        /// </summary>
        public string stIPAddress;
        /// <summary>
        /// <br/>IPアドレス文字列サイズ<br/>
        /// </summary>
        public Int32 dwIPAddress;
        /// <summary>
        /// <br/>サブネットマスク<br/>
        /// </summary>
        public string stSubnetMask;
        /// <summary>
        /// <br/>サブネットマスク文字列サイズ<br/>
        /// </summary>
        public Int32 dwSubnetMask;
        /// <summary>
        /// <br/>ゲートウェイ<br/>
        /// </summary>
        public string stGateway;
        /// <summary>
        /// <br/>ゲートウェイ文字列サイズ<br/>
        /// </summary>
        public Int32 dwGateway;
        /// <summary>
        /// <br/>DNS<br/>
        /// </summary>
        public string stDNS;
        /// <summary>
        /// <br/>DNS文字列サイズ<br/>
        /// </summary>
        public Int32 dwDNS;
        /// <summary>
        /// <br/>WINS<br/>
        /// </summary>
        public string stWINS;
        /// <summary>
        /// <br/>WINS文字列サイズ<br/>
        /// </summary>
        public Int32 dwWINS;
        /// <summary>
        /// <br/>プロキシ<br/>
        /// </summary>
        public string stProxy;
        /// <summary>
        /// <br/>プロキシ文字列サイズ<br/>
        /// </summary>
        public Int32 dwProxy;
        /// <summary>
        /// <br/>予約ポインタ<br/>
        /// </summary>
        public string stReserved1;
        /// <summary>
        /// <br/>予約文字列サイズ<br/>
        /// </summary>
        public Int32 dwReserved1;
        /// <summary>
        /// <br/>予約ポインタ<br/>
        /// </summary>
        public string stReserved2;
        /// <summary>
        /// <br/>予約文字列サイズ<br/>
        /// </summary>
        public Int32 dwReserved2;

        /// <summary>
        /// <br/>コンストラクタ<br/>
        /// </summary>
        public CFWRP_DR_AdapterList()
        {
            // These nine numeric fields start at zero; InitAllocData never reads or changes them,
            // so they keep whatever a caller sets.
            this.dwDeviceType = 0;
            this.dwAdapterType = 0;
            this.dwDevStatus = 0;
            this.dwDevConnect = 0;
            this.dwLinkSpeed = 0;
            this.dwInternal = 0;
            this.dwFirewall = 0;
            this.dwArrayNumber = 0;
            this.dwDispNumber = 0;
            // Each string starts null with a size of zero; in this state InitAllocData turns it
            // into a one-character string holding only '\0', because null always fails the first
            // test and 0 + 1 = 1.
            this.stDeviceID = null;
            this.dwDeviceID = 0;
            this.stDesc = null;
            this.dwDesc = 0;
            this.stDevDesc = null;
            this.dwDevDesc = 0;
            this.stMacAddress = null;
            this.dwMacAddress = 0;
            this.stIPAddress = null;
            this.dwIPAddress = 0;
            this.stSubnetMask = null;
            this.dwSubnetMask = 0;
            this.stGateway = null;
            this.dwGateway = 0;
            this.stDNS = null;
            this.dwDNS = 0;
            this.stWINS = null;
            this.dwWINS = 0;
            this.stProxy = null;
            this.dwProxy = 0;
            // Sequential layout takes field order from the class body, not from this list; a new
            // pair has to be added to the body, this constructor and InitAllocData alike.
            this.stReserved1 = null;
            this.dwReserved1 = 0;
            this.stReserved2 = null;
            this.dwReserved2 = 0;
        }

        /// <summary>
        /// 領域確保用メソッド<br/>
        /// </summary>
        /// <param name="type"></param>
        public void InitAllocData(Int32 type)
        {
            // Replaces the string only when it is missing or too short: with dwDeviceID = 16, a
            // null or 10-character stDeviceID becomes 17 '\0' characters, while a 16- or
            // 20-character string is kept with its text, since the test is a strict less-than.
            if (this.stDeviceID == null || this.stDeviceID.Length < dwDeviceID)
            {
                // The new string is one character longer than its size, so a later call with the
                // same size finds Length = size + 1 and keeps it. A size of -1 gives an empty
                // string, a size below -1 makes the string constructor throw
                // ArgumentOutOfRangeException, and at Int32.MaxValue the + 1 wraps to a negative
                // count in an unchecked context and throws the same way.
                this.stDeviceID = new string('\0', dwDeviceID + 1);
            }
            // Each block tests and replaces only its own pair, so the blocks do not depend on each
            // other; an exception in one leaves earlier replacements in place and later strings
            // untouched.
            if (this.stDesc == null || this.stDesc.Length < dwDesc)
            {
                this.stDesc = new string('\0', dwDesc + 1);
            }
            if (this.stDevDesc == null || this.stDevDesc.Length < dwDevDesc)
            {
                this.stDevDesc = new string('\0', dwDevDesc + 1);
            }
            // A replaced string holds only '\0' characters, so any earlier text in stMacAddress is
            // dropped, whereas a string long enough to pass the test keeps its old text.
            if (this.stMacAddress == null || this.stMacAddress.Length < dwMacAddress)
            {
                this.stMacAddress = new string('\0', dwMacAddress + 1);
            }
            if (this.stIPAddress == null || this.stIPAddress.Length < dwIPAddress)
            {
                this.stIPAddress = new string('\0', dwIPAddress + 1);
            }
            if (this.stSubnetMask == null || this.stSubnetMask.Length < dwSubnetMask)
            {
                this.stSubnetMask = new string('\0', dwSubnetMask + 1);
            }
            if (this.stGateway == null || this.stGateway.Length < dwGateway)
            {
                this.stGateway = new string('\0', dwGateway + 1);
            }
            if (this.stDNS == null || this.stDNS.Length < dwDNS)
            {
                this.stDNS = new string('\0', dwDNS + 1);
            }
            if (this.stWINS == null || this.stWINS.Length < dwWINS)
            {
                this.stWINS = new string('\0', dwWINS + 1);
            }
            // A short string is replaced, not extended: with dwProxy = 30 and a 12-character
            // stProxy, the result is 31 '\0' characters and the 12 old characters are gone.
            if (this.stProxy == null || this.stProxy.Length < dwProxy)
            {
                this.stProxy = new string('\0', dwProxy + 1);
            }
            if (this.stReserved1 == null || this.stReserved1.Length < dwReserved1)
            {
                this.stReserved1 = new string('\0', dwReserved1 + 1);
            }
            // With all sizes at zero, the method turns every null string into a one-character
            // string and leaves non-null ones as they are, since no length is below zero.
            if (this.stReserved2 == null || this.stReserved2.Length < dwReserved2)
            {
                this.stReserved2 = new string('\0', dwReserved2 + 1);
            }
        }

    }

    /// <summary>
    /// クラス名：自ＰＣのアダプタ情報<br/>
    /// 機能概要：自ＰＣのアダプタ情報取得検知構造体<br/>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_DR_AdapterInfo
    {
        /// <summary>
        /// <br/>デバイスIDポインタ<br/>
        /// </summary>
        public string stDeviceID;
        /// <summary>
        /// <br/>デバイスID文字列サイズ<br/>
        /// </summary>
        public Int32 dwDeviceID;
        /// <summary>
        /// <br/>タイトルポインタ<br/>
        /// </summary>
        public string stTitle;
        /// <summary>
        /// <br/>タイトル文字列サイズ<br/>
        /// </summary>
        public Int32 dwTitle;
        /// <summary>
        /// <br/>名称ポインタ<br/>
        /// </summary>
        public string stDesc;
        /// <summary>
        /// <br/>名称文字列サイズ<br/>
        /// </summary>
        public Int32 dwDesc;
        /// <summary>
        /// <br/>デバイス状態ポインタ<br/>
        /// </summary>
        public string stDevStatus;
        /// <summary>
        /// <br/>デバイス状態文字列サイズ<br/>
        /// </summary>
        public Int32 dwDevStatus;
        /// <summary>
        /// <br/>MACアドレスポインタ<br/>
        /// </summary>
        public string stMacAddress;
        /// <summary>
        /// <br/>MACアドレス文字列サイズ<br/>
        /// </summary>
        public Int32 dwMacAddress;
        /// <summary>
        /// <br/>アダプタタイプポインタ<br/>
        /// </summary>
        public string stAdapterType;
        /// <summary>
        /// <br/>アダプタタイプ文字列サイズ<br/>
        /// </summary>
        public Int32 dwAdapterType;
        /// <summary>
        /// <br/>暗号化ポインタ<br/>
        /// </summary>
        public string stEncryption;
        /// <summary>
        /// <br/>暗号化文字列サイズ<br/>
        /// </summary>
        public Int32 dwEncryption;
        /// <summary>
        /// <br/>認証ポインタ<br/>
        /// </summary>
        public string stAuthentication;
        /// <summary>
        /// <br/>認証文字列サイズ<br/>
        /// </summary>
        public Int32 dwAuthentication;
        /// <summary>
        /// <br/>電波方式ポインタ<br/>
        /// </summary>
        public string stNetworkType;
        /// <summary>
        /// <br/>電波方式文字列サイズ<br/>
        /// </summary>
        public Int32 dwNetworkType;
        /// <summary>
        /// <br/>IPアドレスポインタ<br/>
        /// </summary>
        public string stIPAddress1;
        /// <summary>
        /// <br/>IPアドレス文字列サイズ<br/>
        /// </summary>
        public Int32 dwIPAddress1;
        /// <summary>
        /// <br/>手動設定 IPアドレスポインタ<br/>
        /// </summary>
        public string stIPAddress2;
        /// <summary>
        /// <br/>手動設定 IPアドレス文字列サイズ<br/>
        /// </summary>
        public Int32 dwIPAddress2;
        /// <summary>
        /// <br/>サブネットマスクポインタ<br/>
        /// </summary>
        public string stSubnetMask;
        /// <summary>
        /// <br/>サブネットマスク文字列サイズ<br/>
        /// </summary>
        public Int32 dwSubnetMask;
        /// <summary>
        /// <br/>ゲートウェイポインタ<br/>
        /// </summary>
        public string stGateway;
        /// <summary>
        /// <br/>ゲートウェイ文字列サイズ<br/>
        /// </summary>
        public Int32 dwGateway;
        /// <summary>
        /// <br/>DNSポインタ<br/>
        /// </summary>
        public string stDNS;
        /// <summary>
        /// <br/>DNS文字列サイズ<br/>
        /// </summary>
        public Int32 dwDNS;
        /// <summary>
        /// <br/>WINSポインタ<br/>
        /// </summary>
        public string stWINS;
        /// <summary>
        /// <br/>WINS文字列サイズ<br/>
        /// </summary>
        public Int32 dwWINS;
        /// <summary>
        /// <br/>高度な設定ポインタ<br/>
        /// </summary>
        public string stAdvanced;
        /// <summary>
        /// <br/>高度な設定文字列サイズ<br/>
        /// </summary>
        public Int32 dwAdvanced;
        /// <summary>
        /// <br/>予約ポインタ<br/>
        /// </summary>
        public string stReserved1;
        /// <summary>
        /// <br/>予約文字列サイズ<br/>
        /// </summary>
        public Int32 dwReserved1;
        /// <summary>
        /// <br/>予約ポインタ<br/>
        /// </summary>
        public string stReserved2;
        /// <summary>
        /// <br/>予約文字列サイズ<br/>
        /// </summary>
        public Int32 dwReserved2;

        /// <summary>
        /// <br/>コンストラクタ<br/>
        /// </summary>
        public CFWRP_DR_AdapterInfo()
        {
            // Every field of this class belongs to a string/size pair, eighteen in all, each
            // string null and each size zero.
            this.stDeviceID = null;
            this.dwDeviceID = 0;
            this.stTitle = null;
            this.dwTitle = 0;
            this.stDesc = null;
            this.dwDesc = 0;
            this.stDevStatus = null;
            this.dwDevStatus = 0;
            this.stMacAddress = null;
            this.dwMacAddress = 0;
            // Unlike in CFWRP_DR_AdapterList, dwDevStatus and dwAdapterType here are the sizes of
            // stDevStatus and stAdapterType, not standalone values.
            this.stAdapterType = null;
            this.dwAdapterType = 0;
            this.stEncryption = null;
            this.dwEncryption = 0;
            this.stAuthentication = null;
            this.dwAuthentication = 0;
            this.stNetworkType = null;
            this.dwNetworkType = 0;
            // The two IP address strings are separate pairs with separate sizes, so setting
            // dwIPAddress1 does nothing for the stIPAddress2 buffer.
            this.stIPAddress1 = null;
            this.dwIPAddress1 = 0;
            this.stIPAddress2 = null;
            this.dwIPAddress2 = 0;
            this.stSubnetMask = null;
            this.dwSubnetMask = 0;
            this.stGateway = null;
            this.dwGateway = 0;
            this.stDNS = null;
            this.dwDNS = 0;
            this.stWINS = null;
            this.dwWINS = 0;
            this.stAdvanced = null;
            this.dwAdvanced = 0;
            this.stReserved1 = null;
            this.dwReserved1 = 0;
            this.stReserved2 = null;
            this.dwReserved2 = 0;
        }

        /// <summary>
        /// 領域確保用メソッド<br/>
        /// </summary>
        /// <param name="type"></param>
        public void InitAllocData(Int32 type)
        {
            // Walks all eighteen pairs with the same rule as the adapter list: a string is rebuilt
            // as size + 1 '\0' characters only if null or shorter than its size. Example: dwTitle
            // = 5 and stTitle = "ab" give a new 6-character stTitle, and a second call with
            // dwTitle = 5 keeps it.
            if (this.stDeviceID == null || this.stDeviceID.Length < dwDeviceID)
            {
                this.stDeviceID = new string('\0', dwDeviceID + 1);
            }
            if (this.stTitle == null || this.stTitle.Length < dwTitle)
            {
                this.stTitle = new string('\0', dwTitle + 1);
            }
            if (this.stDesc == null || this.stDesc.Length < dwDesc)
            {
                this.stDesc = new string('\0', dwDesc + 1);
            }
            if (this.stDevStatus == null || this.stDevStatus.Length < dwDevStatus)
            {
                this.stDevStatus = new string('\0', dwDevStatus + 1);
            }
            if (this.stMacAddress == null || this.stMacAddress.Length < dwMacAddress)
            {
                this.stMacAddress = new string('\0', dwMacAddress + 1);
            }
            // After replacement the field refers to a new string object, so any other variable
            // still holding the old string keeps the old text.
            if (this.stAdapterType == null || this.stAdapterType.Length < dwAdapterType)
            {
                this.stAdapterType = new string('\0', dwAdapterType + 1);
            }
            if (this.stEncryption == null || this.stEncryption.Length < dwEncryption)
            {
                this.stEncryption = new string('\0', dwEncryption + 1);
            }
            // Repeated calls never shrink a string: if dwAuthentication drops from 40 to 8, the
            // 41-character string from the earlier call is kept because 41 is not less than 8.
            if (this.stAuthentication == null || this.stAuthentication.Length < dwAuthentication)
            {
                this.stAuthentication = new string('\0', dwAuthentication + 1);
            }
            if (this.stNetworkType == null || this.stNetworkType.Length < dwNetworkType)
            {
                this.stNetworkType = new string('\0', dwNetworkType + 1);
            }
            if (this.stIPAddress1 == null || this.stIPAddress1.Length < dwIPAddress1)
            {
                this.stIPAddress1 = new string('\0', dwIPAddress1 + 1);
            }
            if (this.stIPAddress2 == null || this.stIPAddress2.Length < dwIPAddress2)
            {
                this.stIPAddress2 = new string('\0', dwIPAddress2 + 1);
            }
            if (this.stSubnetMask == null || this.stSubnetMask.Length < dwSubnetMask)
            {
                this.stSubnetMask = new string('\0', dwSubnetMask + 1);
            }
            if (this.stGateway == null || this.stGateway.Length < dwGateway)
            {
                this.stGateway = new string('\0', dwGateway + 1);
            }
            if (this.stDNS == null || this.stDNS.Length < dwDNS)
            {
                this.stDNS = new string('\0', dwDNS + 1);
            }
            if (this.stWINS == null || this.stWINS.Length < dwWINS)
            {
                this.stWINS = new string('\0', dwWINS + 1);
            }
            if (this.stAdvanced == null || this.stAdvanced.Length < dwAdvanced)
            {
                this.stAdvanced = new string('\0', dwAdvanced + 1);
            }
            if (this.stReserved1 == null || this.stReserved1.Length < dwReserved1)
            {
                this.stReserved1 = new string('\0', dwReserved1 + 1);
            }
            // The reserved pairs follow the same rule, so a nonzero dwReserved1 or dwReserved2
            // gets a string of that size plus one too.
            if (this.stReserved2 == null || this.stReserved2.Length < dwReserved2)
            {
                this.stReserved2 = new string('\0', dwReserved2 + 1);
            }
        }
    }

    /// <summary>
    /// クラス名：CFWRP_DR_LineInfo<br/>
    /// 機能概要：有線ライン情報構造体<br/>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_DR_LineInfo
    {
        /// <summary>
        /// <br/>デバイスIDポインタ<br/>
        /// </summary>
        public string stDeviceID;
        /// <summary>
        /// <br/>デバイスID文字列サイズ<br/>
        /// </summary>
        public Int32 dwDeviceID;
        /// <summary>
        /// <br/>タイトルポインタ<br/>
        /// </summary>
        public string stTitle;
        /// <summary>
        /// <br/>タイトル文字列サイズ<br/>
        /// </summary>
        public Int32 dwTitle;
        /// <summary>
        /// <br/>ステータスポインタ<br/>
        /// </summary>
        public string stStatus;
        /// <summary>
        /// <br/>ステータス文字列サイズ<br/>
        /// </summary>
        public Int32 dwStatus;
        /// <summary>
        /// <br/>アダプタタイプポインタ<br/>
        /// </summary>
        public string stAdapterType;
        /// <summary>
        /// <br/>アダプタタイプ文字列サイズ<br/>
        /// </summary>
        public Int32 dwAdapterType;
        /// <summary>
        /// <br/>リンク速度ポインタ<br/>
        /// </summary>
        public string stLinkSpeed;
        /// <summary>
        /// <br/>リンク速度文字列サイズ<br/>
        /// </summary>
        public Int32 dwLinkSpeed;
        /// <summary>
        /// <br/>予約ポインタ<br/>
        /// </summary>
        public string stReserved1;
        /// <summary>
        /// <br/>予約文字列サイズ<br/>
        /// </summary>
        public Int32 dwReserved1;
        /// <summary>
        /// <br/>予約ポインタ<br/>
        /// </summary>
        public string stReserved2;
        /// <summary>
        /// <br/>予約文字列サイズ<br/>
        /// </summary>
        public Int32 dwReserved2;

        /// <summary>
        /// <br/>コンストラクタ<br/>
        /// </summary>
        public CFWRP_DR_LineInfo()
        {
            // Seven string/size pairs, all null and zero; dwLinkSpeed here is the size of
            // stLinkSpeed, not a numeric speed as in CFWRP_DR_AdapterList.
            this.stDeviceID = null;
            this.dwDeviceID = 0;
            this.stTitle = null;
            this.dwTitle = 0;
            this.stStatus = null;
            this.dwStatus = 0;
            this.stAdapterType = null;
            this.dwAdapterType = 0;
            this.stLinkSpeed = null;
            this.dwLinkSpeed = 0;
            this.stReserved1 = null;
            this.dwReserved1 = 0;
            this.stReserved2 = null;
            this.dwReserved2 = 0;
        }

        /// <summary>
        /// 領域確保用メソッド<br/>
        /// </summary>
        /// <param name="type"></param>
        public void InitAllocData(Int32 type)
        {
            // Same rule for the seven pairs. Example: dwStatus = 3, dwLinkSpeed = 10 and every
            // string null give stStatus 4 '\0' characters, stLinkSpeed 11, and the other five,
            // with sizes 0, one character each.
            if (this.stDeviceID == null || this.stDeviceID.Length < dwDeviceID)
            {
                this.stDeviceID = new string('\0', dwDeviceID + 1);
            }
            if (this.stTitle == null || this.stTitle.Length < dwTitle)
            {
                this.stTitle = new string('\0', dwTitle + 1);
            }
            if (this.stStatus == null || this.stStatus.Length < dwStatus)
            {
                this.stStatus = new string('\0', dwStatus + 1);
            }
            if (this.stAdapterType == null || this.stAdapterType.Length < dwAdapterType)
            {
                this.stAdapterType = new string('\0', dwAdapterType + 1);
            }
            if (this.stLinkSpeed == null || this.stLinkSpeed.Length < dwLinkSpeed)
            {
                this.stLinkSpeed = new string('\0', dwLinkSpeed + 1);
            }
            if (this.stReserved1 == null || this.stReserved1.Length < dwReserved1)
            {
                this.stReserved1 = new string('\0', dwReserved1 + 1);
            }
            // After this last pair, every string field of the object is non-null unless an
            // exception stopped the method part way.
            if (this.stReserved2 == null || this.stReserved2.Length < dwReserved2)
            {
                this.stReserved2 = new string('\0', dwReserved2 + 1);
            }
        }
    }
}
