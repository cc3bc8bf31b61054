using System;
using System.Runtime.InteropServices;

namespace NDS_CS
{
/// <summary>
/// クラス名：CFWRP_NDS_PF<br/>
/// 機能概要：現在のネットワークプロファイル構造体<br/>
/// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_NDS_PF
    {
        /// <summary>
        ///<br/>プロファイル名ポインタ<br/>
        /// </summary>	
        public string stPFname;
        /// <summary>
        ///<br/>プロファイル名文字列サイズ<br/>
        /// </summary>	
        public Int32 dwPFname;
        /// <summary>
        ///<br/>プロファイルのデバイス数<br/>
        /// </summary>	
        public Int32 DEV_dwDeviceSize;

        /// <summary>
        ///<br/>メソッド名:コンストラクタ
        /// </summary>
        public CFWRP_NDS_PF()
        {
            this.stPFname = null;
            this.dwPFname = 0;
            this.DEV_dwDeviceSize = 0;
        }

        /// <summary>
        ///<br/>メソッド名:内部構造体領域確保
        /// </summary>
        public void InitPF(Int32 type)
        {
            // Same sizing rule as InitAllocData: length + 1 chars, and only when the string is
            // null or shorter.
            if (this.stPFname == null || this.stPFname.Length < dwPFname)
            {
                this.stPFname = new string('\0', dwPFname + 1);
            }
        }
    }

/// <summary>
/// クラス名：CFWRP_NDS_PF_DEV<br/>
/// 機能概要：ネットワークプロファイルデバイス構造体<br/>
/// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_NDS_PF_DEV
    {
        /// <summary>
        ///<br/>デバイス種別（0 ＝ LAN/Wi-Fi、5 ＝ Bluetooth）<br/>
        /// </summary>	
        public Int32 dwType;
        /// <summary>
        ///<br/>Wi-Fiフラグ（0 以外 ＝ Wi-Fi）<br/>
        /// </summary>	
        public Int32 fWiFi;
        /// <summary>
        ///<br/>デバイスIDポインタ<br/>
        /// </summary>	
        public string stDevID;
        /// <summary>
        ///<br/>デバイスID文字列サイズ<br/>
        /// </summary>	
        public Int32 dwDevID;

        /// <summary>
        ///<br/>メソッド名:コンストラクタ
        /// </summary>
        public CFWRP_NDS_PF_DEV()
        {
            this.dwType = 0;
            this.fWiFi = 0;
            this.stDevID = null;
            this.dwDevID = 0;
        }

        /// <summary>
        ///<br/>メソッド名:内部構造体領域確保
        /// </summary>
        public void InitPF_DEV(Int32 type)
        {
            if (this.stDevID == null || this.stDevID.Length < dwDevID)
            {
                this.stDevID = new string('\0', dwDevID + 1);
            }
        }
    }
}
