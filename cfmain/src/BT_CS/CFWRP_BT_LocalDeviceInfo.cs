using System;
using System.Runtime.InteropServices;

namespace BT_CS
{
/// <summary>
/// クラス名：CFWRP_BT_LocalDeviceInfo<br/>
/// 機能概要：BTローカルデバイス情報構造体<br/>
/// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_BT_LocalDeviceInfo
    {
        /// <summary>
        ///<br/>機器名ポインタ<br/>
        /// </summary>	
        public string stFNAME;
        /// <summary>
        ///<br/>機器名文字列サイズ<br/>
        /// </summary>	
        public Int32 dwFNAME;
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
        ///<br/> アプリから利用する時使用する<br/>
        /// </summary>	
        public Int32 dwICON;
        /// <summary>
        ///<br/>アプリから利用する時使用する<br/>
        /// </summary>	
        public Int32 dwTAGICON;
        /// <summary>
        ///<br/> アプリから利用する時使用する<br/>
        /// </summary>	
        public Int32 dwCLASSOFDEV;
        /// <summary>
        ///<br/>ツールチップポインタ<br/>
        /// </summary>	
        public string stFNBALLOON;
        /// <summary>
        ///<br/>ツールチップの文字列<br/>
        /// </summary>	
        public Int32 dwFNBALLOON;
        /// <summary>
        ///<br/>選択したデバイスID<br/>
        /// </summary>	
        public Int32 dwSID;
        /// <summary>
        ///<br/>メソッド名:コンストラクタ
        /// </summary>
        public CFWRP_BT_LocalDeviceInfo()
        {
            // The field order above is the native layout, with five string and length pairs around
            // the Int32 fields. All strings start null and all lengths start at 0, so a fresh
            // object's InitAllocData yields five one-char buffers.
            this.stFNAME = null;
            this.dwFNAME = 0;
            this.stCOMM1 = null;
            this.dwCOMM1 = 0;
            this.stCOMM2 = null;
            this.dwCOMM2 = 0;
            this.stCOMM3 = null;
            this.dwCOMM3 = 0;
            this.dwLEVEL = 0;
            this.dwCON = 0;
            this.dwICON = 0;
            this.dwTAGICON = 0;
            this.dwCLASSOFDEV = 0;
            this.stFNBALLOON = null;
            this.dwFNBALLOON = 0;
            this.dwSID = 0;
        }

        /// <summary>
        ///<br/>メソッド名:内部構造体領域確保
        /// </summary>
        public void InitAllocData(Int32 type)
        {
            // A buffer is replaced only when it is null or shorter than its length, and gets
            // length + 1 NUL chars for the terminator. Example: dwFNAME 20 gives 21 chars, while
            // an existing 30-char name is kept unchanged.
            if (this.stFNAME == null || this.stFNAME.Length < dwFNAME)
            {
                // A length of -2 or less, or int.MaxValue where the + 1 wraps, makes the count
                // negative, and the string constructor throws ArgumentOutOfRangeException.
                this.stFNAME = new string('\0', dwFNAME + 1);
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
            // dwFNBALLOON is used here as the length of stFNBALLOON, the same as the other pairs.
            if (this.stFNBALLOON == null || this.stFNBALLOON.Length < dwFNBALLOON)
            {
                this.stFNBALLOON = new string('\0', dwFNBALLOON + 1);
            }
        }
    }

/// <summary>
/// クラス名：CFWRP_BT_RemoteDeviceList<br/>
/// 機能概要：BTリモートデバイスリスト構造体<br/>
/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class CFWRP_BT_RemoteDeviceList
	{
		/// <summary>
		///<br/>機器名ポインタ<br/>
		/// </summary>	
		public string stFNAME;
		/// <summary>
		///<br/>機器名文字列サイズ<br/>
		/// </summary>	
		public Int32 dwFNAME;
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
		///<br/> アプリから利用する時使用する<br/>
		/// </summary>	
		public Int32 dwICON;
		/// <summary>
		///<br/>アプリから利用する時使用する<br/>
		/// </summary>	
		public Int32 dwTAGICON;
		/// <summary>
		///<br/> アプリから利用する時使用する<br/>
		/// </summary>	
		public Int32 dwCLASSOFDEV;
		/// <summary>
		///<br/>ツールチップポインタ<br/>
		/// </summary>	
		public string stFNBALLOON;
		/// <summary>
		///<br/>ツールチップの文字列<br/>
		/// </summary>	
		public Int32 dwFNBALLOON;
		/// <summary>
		///<br/>選択したデバイスID<br/>
		/// </summary>	
		public Int32 dwSID;
        /// <summary>
        ///<br/>メソッド名:コンストラクタ
        /// </summary>
        public CFWRP_BT_RemoteDeviceList()
		{
			// Same field order and defaults as CFWRP_BT_LocalDeviceInfo. Both classes must
			// describe the same native layout, so a change to one belongs in the other too.
			this.stFNAME = null;
			this.dwFNAME = 0;
			this.stCOMM1 = null;
			this.dwCOMM1 = 0;
			this.stCOMM2 = null;
			this.dwCOMM2 = 0;
			this.stCOMM3 = null;
			this.dwCOMM3 = 0;
			this.dwLEVEL = 0;
			this.dwCON = 0;
			this.dwICON = 0;
			this.dwTAGICON = 0;
			this.dwCLASSOFDEV = 0;
			this.stFNBALLOON = null;
			this.dwFNBALLOON = 0;
			this.dwSID = 0;
		}

        /// <summary>
        ///<br/>メソッド名:内部構造体領域確保
        /// </summary>
		public void InitAllocData(Int32 type)
		{
			// Same rule as CFWRP_BT_LocalDeviceInfo.InitAllocData for all five buffers: length + 1
			// chars, and only when the buffer is null or too short.
			if(this.stFNAME == null || this.stFNAME.Length < dwFNAME)
			{
				this.stFNAME = new string('\0',dwFNAME + 1);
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
			if(this.stFNBALLOON == null || this.stFNBALLOON.Length < dwFNBALLOON)
			{
				this.stFNBALLOON = new string('\0',dwFNBALLOON + 1);
			}
		}
	}
}
