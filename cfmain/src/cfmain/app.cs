/*
 * Defines the shared data shapes for the cfmain applet. Two enums name a debug level and the
 * dialog a launch command opens. Two structs hold per-device and per-PC network status in volatile
 * fields, so each read or write of a field goes straight to memory rather than a cached copy. The
 * remaining classes use sequential layout and pair each string with an int length field. Their
 * InitAllocData methods turn those lengths into NUL-filled strings, so a caller sets the lengths
 * first and then calls InitAllocData before handing the object on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
/** @namespace cfmain
 * @brief cfmainアプレットメインプログラム
 * 
 **/
namespace cfmain
{
    /// <summary>デバッグ表示レベル</summary>
    public enum ndsDBG
    {
        ///<summary>致命的エラー</summary>
        fatal
    }
    /// <summary>起動ダイアログ種別（OpenCommandの値）</summary>
    public enum ndsDialogType
    {
        ///<summary>プロファイル作成（/profile）</summary>
        ProfileCreate,
        ///<summary>ドクター起動（/doctor）</summary>
        DrStart,
        ///<summary>接続先選択（/radar）</summary>
        WZSelect,
        ///<summary>WPS設定（/wps）</summary>
        WifiConfigured
    }
    /// <summary>ネットワーク情報構造体</summary>
    public struct STATUS_INFO : IComparable
    {
        /// DeviceID
        public volatile string pstDeviceID;
        ///<summary>情報文字列</summary>
        public volatile string stInfo;
        ///<summary>状態文字列</summary>
        public volatile string stStatus;
        ///<summary>Line1文字列</summary>
        public volatile string stLine1;
        ///<summary>ルータ名文字列</summary>
        public volatile string stRouter;
        ///<summary>MACアドレス</summary>
        public volatile string stMac;
        ///<summary>デバイス種別</summary>
        public volatile string stType;
        ///<summary>詳細情報文字列</summary>
        public volatile string stDescription;
        ///<summary>WiFi文字列</summary>
        public volatile string stWiFi;
        ///<summary>優先度</summary>
        public volatile int dwPriority;
        ///<summary>デバイス種別</summary>
        public volatile int dwType;
        ///<summary>デバイス状態</summary>
        public volatile int dwDevStatus;
        ///<summary>通信速度</summary>
        public volatile int dwLinkSpeed;
        ///<summary>DHCPフラグ</summary>
        public volatile bool IsDhcp;
        ///<summary>WiFiフラグ</summary>
        public volatile bool IsWiFi;
        ///<summary>オンラインフラグ</summary>
        public volatile bool IsUp;
        ///<summary>切断フラグ</summary>
        public volatile bool IsEnabled;
        ///<summary>接続フラグ</summary>
        public volatile bool IsConnected;
        ///<summary>接続制限フラグ</summary>
        public volatile bool IsLimited;
        
        /// <summary>
        /// Orders devices by ascending dwPriority so that Array.Sort or List.Sort over STATUS_INFO
        /// puts the lowest priority value first. The argument is unboxed to STATUS_INFO, so passing
        /// any other type throws InvalidCastException. Passing null throws NullReferenceException.
        /// </summary>
        public int CompareTo( object obj )
        {
            // Worked example: with this.dwPriority = 3 and the other's 5, the result is -2, so
            // this entry sorts before the other; equal priorities give 0 and keep no guaranteed
            // relative order under Array.Sort.
            return dwPriority - ((STATUS_INFO)obj).dwPriority;
        }
    }
    /// <summary>PC情報構造体</summary>
    public struct STATUS_INFO_PC
    {
        ///<summary>ネットワークデバイス情報</summary>
        public volatile STATUS_INFO []  siNetworkDevice;
        ///<summary>ネットワークデバイス情報Dictionary</summary>
        public volatile Dictionary< string, object > dictNetworkDevices;
        ///<summary>ファイアウォール状態</summary>
        public volatile int     dwFirewallStatus;
        ///<summary>自動切り替えフラグ</summary>
        public volatile int     dwAutoswitchFlag;
        ///<summary>接続デバイス選択状態</summary>
        public volatile int     dwSwitchStatus;
        ///<summary>FnF8設定中の接続デバイス選択状態</summary>
        public volatile int     dwFnF8Status;
        ///<summary>デバイス数</summary>
        public volatile int     dwDeviceNumber;
        /// <summary>
        /// 解放
        /// </summary>
        public void Dispose()
        {
            // STATUS_INFO_PC is a value type, so this reset only clears the instance it is called
            // on; a copy taken earlier, for example one passed by value, keeps its array,
            // dictionary and counters.
            siNetworkDevice = null;
            dictNetworkDevices = null;
            dwFirewallStatus = 0;
            dwAutoswitchFlag = 0;
            dwSwitchStatus = 0;
            dwFnF8Status = 0;
            dwDeviceNumber = 0;
        }
    }
}

/// <summary>ルータ情報構造体</summary>
[StructLayout( LayoutKind.Sequential )]
public class CFWRP_DR_RouterApInfo
{
    ///<summary>デバイスID</summary>
    public  string      stDeviceID;
    ///<summary>デバイスIDの長さ</summary>
    public  int         dwDeviceID;
    ///<summary>ルータ/AP名</summary>
    public  string      stTitle;
    ///<summary>ルータ/AP名の長さ</summary>
    public  int         dwTitle;
    ///<summary>詳細情報</summary>
    public  string      stComment;
    ///<summary>詳細情報の長さ</summary>
    public  int         dwComment;
    ///<summary>予約1</summary>
    public  string      stReserved1;
    ///<summary>予約1の長さ</summary>
    public  int         dwReserved1;
    ///<summary>予約2</summary>
    public  string      stReserved2;
    ///<summary>予約2の長さ</summary>
    public  int         dwReserved2;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CFWRP_DR_RouterApInfo()
    {
        // Starting with null strings and zero lengths means a later InitAllocData call with no
        // lengths set still yields one-character NUL strings rather than nulls.
        stDeviceID          =     null;
        dwDeviceID          =     0;
        stTitle             =     null;
        dwTitle             =     0;
        stComment           =     null;
        dwComment           =     0;
        stReserved1         =     null;
        dwReserved1         =     0;
        stReserved2         =     null;
        dwReserved2         =     0;
    }

    /// <summary>
    /// Walks each string and length pair. If the string is null or shorter than its length field,
    /// it is replaced by a new string of length + 1 NUL characters; otherwise it is kept unchanged.
    /// For example, dwTitle = 10 with stTitle null gives 11 NULs, while an existing 12-character
    /// stTitle is left as is. A replaced string loses its old contents. A null string whose length
    /// field is below -1 makes the string constructor throw ArgumentOutOfRangeException.
    /// </summary>
    public void InitAllocData( int type )
    {
        // Only the five string fields are sized here, and each check is independent, so setting
        // one length field and leaving the rest at 0 still gives every null string a one-character
        // buffer.
        if ( stDeviceID == null || stDeviceID.Length < dwDeviceID )
        {
            stDeviceID   =  new string( '\0', dwDeviceID + 1);
        }
        if ( stTitle == null || stTitle.Length < dwTitle )
        {
            stTitle      =  new string( '\0', dwTitle + 1);
        }
        if ( stComment == null || stComment.Length < dwComment )
        {
            stComment    =  new string( '\0', dwComment + 1);
        }
        if ( stReserved1 == null || stReserved1.Length < dwReserved1 )
        {
            stReserved1  =  new string( '\0', dwReserved1 + 1);
        }
        if ( stReserved2 == null || stReserved2.Length < dwReserved2 )
        {
            stReserved2  =  new string( '\0', dwReserved2 + 1);
        }
    }
}
/// <summary>インターネット情報構造体</summary>
[StructLayout( LayoutKind.Sequential )]
public class CFWRP_DR_InternetInfo
{
    ///<summary>デバイスID</summary>
    public  string      stDeviceID;
    ///<summary>デバイスIDの長さ</summary>
    public  int         dwDeviceID;
    ///<summary>デバイス名</summary>
    public  string      stTitle;
    ///<summary>デバイス名の長さ</summary>
    public  int         dwTitle;
    ///<summary>詳細情報</summary>
    public  string      stComment;
    ///<summary>詳細情報の長さ</summary>
    public  int         dwComment;
    ///<summary>予約1</summary>
    public  string      stReserved1;
    ///<summary>予約1の長さ</summary>
    public  int         dwReserved1;
    ///<summary>予約2</summary>
    public  string      stReserved2;
    ///<summary>予約2の長さ</summary>
    public  int         dwReserved2;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CFWRP_DR_InternetInfo()
    {
        // Same reset as the router/AP class, so the two can be filled by the same sequence of
        // setting lengths and then calling InitAllocData.
        stDeviceID          =     null;
        dwDeviceID          =     0;
        stTitle             =     null;
        dwTitle             =     0;
        stComment           =     null;
        dwComment           =     0;
        stReserved1         =     null;
        dwReserved1         =     0;
        stReserved2         =     null;
        dwReserved2         =     0;
    }

    /// <summary>
    /// Same sizing rule as the router/AP class: each string becomes its length + 1 NULs when it is
    /// null or too short. A string that is already long enough is kept with its contents.
    /// </summary>
    public void InitAllocData( int type )
    {
        if ( stDeviceID == null || stDeviceID.Length < dwDeviceID )
        {
            stDeviceID   =  new string( '\0', dwDeviceID + 1);
        }
        if ( stTitle == null || stTitle.Length < dwTitle )
        {
            stTitle      =  new string( '\0', dwTitle + 1);
        }
        if ( stComment == null || stComment.Length < dwComment )
        {
            stComment    =  new string( '\0', dwComment + 1);
        }
        if ( stReserved1 == null || stReserved1.Length < dwReserved1 )
        {
            stReserved1  =  new string( '\0', dwReserved1 + 1);
        }
        if ( stReserved2 == null || stReserved2.Length < dwReserved2 )
        {
            stReserved2  =  new string( '\0', dwReserved2 + 1);
        }
    }
}

/// <summary>判定状態構造体</summary>
[StructLayout( LayoutKind.Sequential )]
public class CFWRP_DR_JudgmentStatus
{
    /// <summary>判定状態</summary>
    public  int     iStatus;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CFWRP_DR_JudgmentStatus()
    {
        // Zero is the value the status holds until something writes a judgment into it; nothing in
        // this class interprets it.
        iStatus             =     0;
    }
}

/// <summary>現在位置情報構造体</summary>
[StructLayout( LayoutKind.Sequential )]
public class CFWRP_DR_Position
{
    /// <summary>経度</summary>
    public  int     iX;
    /// <summary>緯度</summary>
    public  int     iY;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CFWRP_DR_Position()
    {
        // Both coordinates start at 0; the class has no allocation step because it holds no
        // strings.
        iX                  =     0;
        iY                  =     0;
    }
}

/// <summary>アプローチ情報構造体</summary>
[StructLayout( LayoutKind.Sequential )]
public class CFWRP_DB_Approach
{
    /// <summary>アプローチ値</summary>
    public  int         dwApproachNo;
    /// <summary>アプローチ情報</summary>
    public  string      stApproach;
    /// <summary>アプローチ情報の長さ</summary>
    public  int         dwApproach;
    /// <summary>画面表示のためのボタンの種類（リンクやボタンなど）</summary>
    public  int         dwButtonType;
    /// <summary>動作ボタンの名称（動作ボタンのタイトル文字列）</summary>
    public  string      stRunBtnName;
    /// <summary>動作ボタンの名称の長さ（動作ボタンのタイトル文字列）</summary>
    public  int         dwRunBtnName;
    /// <summary>動作ファイルのフルパス名</summary>
    public  string      stRunFile;
    /// <summary>動作ファイルのフルパス名の長さ</summary>
    public  int         dwRunFile;
    /// <summary>対処後説明文（個別案内メッセージ）</summary>
    public  string      stAfterInformation;
    /// <summary>対処後説明文の長さ（個別案内メッセージの長さ）</summary>
    public  int         dwAfterInformation;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CFWRP_DB_Approach()
    {
        // All four strings start null and all lengths 0, so InitAllocData must run after the
        // lengths are known, or the buffers come out one character long.
        dwApproachNo        =     0;
        stApproach          =     null;
        dwApproach          =     0;
        dwButtonType        =     0;
        stRunBtnName        =     null;
        dwRunBtnName        =     0;
        stRunFile           =     null;
        dwRunFile           =     0;
        stAfterInformation  =     null;
        dwAfterInformation  =     0;
    }

    /// <summary>
    /// Sizes only the four string fields from their paired lengths. dwApproachNo and dwButtonType
    /// are plain values and are not touched. Example: dwRunFile = 259 with stRunFile null gives a
    /// 260-character NUL string.
    /// </summary>
    public void InitAllocData( int type )
    {
        if ( stApproach == null || stApproach.Length < dwApproach )
        {
            stApproach          =  new string( '\0', dwApproach + 1 );
        }
        if ( stRunBtnName == null || stRunBtnName.Length < dwRunBtnName )
        {
            stRunBtnName        =  new string( '\0', dwRunBtnName + 1 );
        }
        if ( stRunFile == null || stRunFile.Length < dwRunFile )
        {
            stRunFile           =  new string( '\0', dwRunFile + 1 );
        }
        if ( stAfterInformation == null || stAfterInformation.Length < dwAfterInformation )
        {
            stAfterInformation  =  new string( '\0', dwAfterInformation + 1 );
        }
    }
}

/// <summary>診断テーブル構造体</summary>
[StructLayout( LayoutKind.Sequential )]
public class CFWRP_DB_Diagtbl
{
    /// <summary>属性</summary>
    public  int         dwAttribute;
    /// <summary>TCP属性</summary>
    public  int         dwAttributeTcp;
    /// <summary>デバイス属性</summary>
    public  int         dwAttributeDev;
    /// <summary>OSの種類</summary>
    public  int         dwOSType;
    /// <summary>デバイスの種類</summary>
    public  int         dwDeviceType;
    /// <summary>イベント名</summary>
    public  string      stEvent;
    /// <summary>イベント名の長さ</summary>
    public  int         dwEvent;
    /// <summary>画像ファイル名</summary>
    public  string      stPictureFile;
    /// <summary>画像ファイル名の長さ</summary>
    public  int         dwPictureFile;
    /// <summary>原因番号</summary>
    public  int         dwCauseNo;
    /// <summary>原因</summary>
    public  string      stCause;
    /// <summary>原因の長さ</summary>
    public  int         dwCause;
    /// <summary>対処数</summary>
    public  int         dwApproachNum;
    /// <summary>DeviceID</summary>
    public  string      stDeviceID;
    /// <summary>DeviceID の長さ</summary>
    public  int         dwDeviceID;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CFWRP_DB_Diagtbl()
    {
        // Numeric fields such as dwCauseNo and dwApproachNum are plain values, not string lengths,
        // so InitAllocData does not read them.
        dwAttribute         =     0;
        dwAttributeTcp      =     0;
        dwAttributeDev      =     0;
        dwOSType            =     0;
        dwDeviceType        =     0;
        stEvent             =     null;
        dwEvent             =     0;
        stPictureFile       =     null;
        dwPictureFile       =     0;
        dwCauseNo           =     0;
        stCause             =     null;
        dwCause             =     0;
        dwApproachNum       =     0;
        stDeviceID          =     null;
        dwDeviceID          =     0;
    }

    /// <summary>
    /// Four string and length pairs are sized here, each to length + 1 NULs when the string is null
    /// or shorter. For example, dwCause = 0 with stCause null gives a single NUL. A replaced field
    /// loses its previous text, so it should be filled only after this call.
    /// </summary>
    public void InitAllocData( int type )
    {
        if ( stEvent == null || stEvent.Length < dwEvent )
        {
            stEvent       =  new string( '\0', dwEvent + 1 );
        }
        if ( stPictureFile == null || stPictureFile.Length < dwPictureFile )
        {
            stPictureFile =  new string( '\0', dwPictureFile + 1 );
        }
        if ( stCause == null || stCause.Length < dwCause )
        {
            stCause       =  new string( '\0', dwCause + 1 );
        }
        if ( stDeviceID == null || stDeviceID.Length < dwDeviceID )
        {
            stDeviceID    =  new string( '\0', dwDeviceID + 1 );
        }
    }
}

/// <summary>セレクトパラメータ構造体</summary>
[StructLayout( LayoutKind.Sequential )]
public class CFWRP_DB_Selparam
{
    /// <summary>検索区分</summary>
    public  int dwType;
    /// <summary>原因番号</summary>
    public  int dwCauseNo;
    /// <summary>属性検索/属性を指定する</summary>
    public  int dwAttribMask;
    /// <summary>属性検索/属性の値</summary>
    public  int dwAttribute;
    /// <summary>属性検索/TCP属性を指定するか</summary>
    public  int dwAttribTcpMask;
    /// <summary>属性検索/TCP属性の値</summary>
    public  int dwAttributeTcp;
    /// <summary>属性検索/デバイス属性を指定するか</summary>
    public  int dwAttribDevMask;
    /// <summary>属性検索/デバイス属性の値</summary>
    public  int dwAttributeDev;
    /// <summary>DeviceID</summary>
    public  string  stDeviceID;
    /// <summary>DeviceID の長さ</summary>
    public  int dwDeviceID;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CFWRP_DB_Selparam()
    {
        // Zeroing every mask and value leaves no attribute filter set; a caller sets the mask and
        // value pairs it needs after construction.
        dwType         =     0;
        dwCauseNo      =     0;
        dwAttribMask   =     0;
        dwAttribute    =     0;
        dwAttribTcpMask=     0;
        dwAttributeTcp =     0;
        dwAttribDevMask=     0;
        dwAttributeDev =     0;

        stDeviceID     =     null;
        // Unlike the other classes, this one fixes the DeviceID length at construction to 0x104
        // (260) instead of leaving it for the caller to set.
        dwDeviceID     =     0x104;

        // stDeviceID was just set to null, so this branch always runs. Every new instance
        // therefore holds a 261-character NUL string for stDeviceID, and no separate InitAllocData
        // step exists or is needed for this class.
        if ( stDeviceID == null || stDeviceID.Length < dwDeviceID )
        {
            stDeviceID   =  new string( '\0', dwDeviceID + 1 );
        }
    }
}
