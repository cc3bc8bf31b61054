using System;
using System.Runtime.InteropServices;

namespace WI_CS
{
/// <summary>
/// クラス名：CFWRP_WI_DeviceInfo<br/>
/// 機能概要：WiFiデバイス情報構造体<br/>
/// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_WI_DeviceInfo
    {
        /// <summary>
        ///<br/>SSIDポインタ<br/>
        /// </summary>	
        public string stSSID;
        /// <summary>
        ///<br/>SSID文字列サイズ<br/>
        /// </summary>	
        public Int32 dwSSID;
        /// <summary>
        ///<br/>通信方式1ポインタ<br/>
        /// </summary>	
        public string stCOMM1;
        /// <summary>
        ///<br/>通信方式1文字列サイズ<br/>
        /// </summary>	
        public Int32 dwCOMM1;
        /// <summary>
        ///<br/>通信方式2ポインタ<br/>
        /// </summary>	
        public string stCOMM2;
        /// <summary>
        ///<br/>通信方式2文字列サイズ<br/>
        /// </summary>	
        public Int32 dwCOMM2;
         /// <summary>
        ///<br/>通信方式3ポインタ<br/>
        /// </summary>	
        public string stCOMM3;
         /// <summary>
        ///<br/>通信方式3文字列サイズ<br/>
        /// </summary>	
        public Int32 dwCOMM3;
        /// <summary>
        ///<br/>受信強度<br/>
        /// </summary>	
        public Int32 dwLEVEL;
        /// <summary>
        ///<br/>接続ステータス<br/>
        /// </summary>	
        public Int32 dwCON;
        /// <summary>
        ///<br/>WEP（暗号化設定の有無）<br/>
        /// </summary>	
        public Int32 dwWEP;
        /// <summary>
         ///<br/>ADHOCフラグ（ 1 ＝ APモード、0 ＝ ADHOCモード）<br/>
        /// </summary>	
        public Int32 dwADHOC;
        /// <summary>
        ///<br/>アダプタアイコン（ UISystemIconmap.h に定義されていない）<br/>
        /// </summary>	
        public Int32 dwICON;
        /// <summary>
        ///<br/>タグ付きアイコン（ UISystemIconmap.h に定義されていない）<br/>
        /// </summary>	
        public Int32 dwTAGICON;
        /// <summary>
        ///<br/>802.11方式<br/>
        /// </summary>	
        public Int32 dw802_11TYPE;
        /// <summary>
        ///<br/>選択Device数<br/>
        /// </summary>	
        public Int32 dwSID;

        /// <summary>
        ///<br/>メソッド名:コンストラクタ
        /// </summary>
        public CFWRP_WI_DeviceInfo()
        {
            // The field order above is the native layout under LayoutKind.Sequential, so
            // reordering or adding fields breaks every native call that uses this class. All sizes
            // start at 0, so InitAllocData on a fresh object gives one-NUL strings.
            this.stSSID = null;
            this.dwSSID = 0;
            this.stCOMM1 = null;
            this.dwCOMM1 = 0;
            this.stCOMM2 = null;
            this.dwCOMM2 = 0;
            this.stCOMM3 = null;
            this.dwCOMM3 = 0;
            this.dwLEVEL = 0;
            this.dwCON = 0;
            this.dwWEP = 0;
            this.dwADHOC = 0;
            this.dwICON = 0;
            this.dwTAGICON = 0;
            this.dw802_11TYPE = 0;
            this.dwSID = 0;
        }

        /// <summary>
        ///<br/>メソッド名:内部構造体領域確保
        /// </summary>
        public void InitAllocData(Int32 type)
        {
            // Each dw field is the length of the string before it. A string is replaced only when
            // it is null or shorter, and it gets one extra char for the terminator. Example:
            // dwSSID 32 gives 33 NUL chars; an existing 40-char string is kept.
            if (this.stSSID == null || this.stSSID.Length < dwSSID)
            {
                // A length of -2 or less, or int.MaxValue where dw + 1 wraps, makes the count
                // negative, and the string constructor throws.
                this.stSSID = new string('\0', dwSSID + 1);
            }
            if (this.stCOMM1 == null || this.stCOMM1.Length < dwCOMM1)
            {
                this.stCOMM1 = new string('\0', dwCOMM1 + 1);
            }
            if (this.stCOMM2 == null || this.stCOMM2.Length < dwCOMM2)
            {
                this.stCOMM2 = new string('\0', dwCOMM2 + 1);
            }
            if (this.stCOMM3 == null || this.stCOMM3.Length < dwCOMM3)
            {
                this.stCOMM3 = new string('\0', dwCOMM3 + 1);
            }
        }
    }

/// <summary>
/// クラス名：CFWRP_WI_AvailableList<br/>
/// 機能概要：WiFiアベイラブル情報構造体<br/>
/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class CFWRP_WI_AvailableList
	{
		/// <summary>
		///<br/>SSIDポインタ<br/>
		/// </summary>	
		public string stSSID;
		/// <summary>
		///<br/>SSID文字列サイズ<br/>
		/// </summary>	
		public Int32 dwSSID;
		/// <summary>
		///<br/>通信方式1ポインタ<br/>
		/// </summary>	
		public string stCOMM1;
		/// <summary>
		///<br/>通信方式1文字列サイズ<br/>
		/// </summary>	
		public Int32 dwCOMM1;
		/// <summary>
		///<br/>通信方式2ポインタ<br/>
		/// </summary>	
		public string stCOMM2;
		/// <summary>
		///<br/>通信方式2文字列サイズ<br/>
		/// </summary>	
		public Int32 dwCOMM2;
		/// <summary>
		///<br/>通信方式3ポインタ<br/>
		/// </summary>	
		public string stCOMM3;
		/// <summary>
		///<br/>通信方式3文字列サイズ<br/>
		/// </summary>	
		public Int32 dwCOMM3;
		/// <summary>
		///<br/>受信強度<br/>
		/// </summary>	
		public Int32 dwLEVEL;
		/// <summary>
		///<br/>接続ステータス<br/>
		/// </summary>	
		public Int32 dwCON;
		/// <summary>
		///<br/>WEP（暗号化設定の有無）<br/>
		/// </summary>	
		public Int32 dwWEP;
		/// <summary>
		 ///<br/>ADHOCフラグ（ 1 ＝ APモード、0 ＝ ADHOCモード）<br/>
		/// </summary>	
		public Int32 dwADHOC;
		/// <summary>
		///<br/>アダプタアイコン（ UISystemIconmap.h に定義されていない）<br/>
		/// </summary>	
		public Int32 dwICON;
		/// <summary>
		///<br/>タグ付きアイコン（ UISystemIconmap.h に定義されていない）<br/>
		/// </summary>	
		public Int32 dwTAGICON;
		/// <summary>
		///<br/>802.11方式<br/>
		/// </summary>	
		public Int32 dw802_11TYPE;
		/// <summary>
		///<br/>選択Device数<br/>
		/// </summary>	
		public Int32 dwSID;
        /// <summary>
        ///<br/>メソッド名:コンストラクタ
        /// </summary>
        public CFWRP_WI_AvailableList()
		{
			// Same field order and defaults as CFWRP_WI_DeviceInfo. The two layouts must stay in
			// step.
			this.stSSID = null;
			this.dwSSID = 0;
			this.stCOMM1 = null;
			this.dwCOMM1 = 0;
			this.stCOMM2 = null;
			this.dwCOMM2 = 0;
			this.stCOMM3 = null;
			this.dwCOMM3 = 0;
			this.dwLEVEL = 0;
			this.dwCON = 0;
			this.dwWEP = 0;
			this.dwADHOC = 0;
			this.dwICON = 0;
			this.dwTAGICON = 0;
			this.dw802_11TYPE = 0;
			this.dwSID = 0;
		}

        /// <summary>
        ///<br/>メソッド名:内部構造体領域確保
        /// </summary>
		public void InitAllocData(Int32 type)
		{
			// Same sizing rule as CFWRP_WI_DeviceInfo.InitAllocData: length + 1 chars, and only
			// when the string is null or shorter.
			if(this.stSSID == null || this.stSSID.Length < dwSSID)
			{
				this.stSSID = new string('\0',dwSSID + 1);
			}
			if(this.stCOMM1 == null || this.stCOMM1.Length < dwCOMM1)
			{
				this.stCOMM1 = new string('\0',dwCOMM1 + 1);
			}
			if(this.stCOMM2 == null || this.stCOMM2.Length < dwCOMM2)
			{
				this.stCOMM2 = new string('\0',dwCOMM2 + 1);
			}
			if(this.stCOMM3 == null || this.stCOMM3.Length < dwCOMM3)
			{
				this.stCOMM3 = new string('\0',dwCOMM3 + 1);
			}
		}
	}
}
