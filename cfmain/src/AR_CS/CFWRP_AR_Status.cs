using System;
using System.Runtime.InteropServices;

namespace AR_CS
{
    /// <summary>
    /// クラス名：CFWRP_AR_Status<br/>
    /// 機能概要：ステータス構造体<br/>
    /// 作成履歴：2008/02/25 CF-S10対応<br />
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_AR_Status
    {
        /// <summary>
        /// メンバ名：iStatus<br/>
        /// 機能概要：参照：スイッチON=1 OFF=0 取得：参照<br/>
        /// </summary>
        public volatile Int32 iStatus;

        /// <summary>
        /// メソッド名：コンストラクタ<br/>
        /// </summary>
        public CFWRP_AR_Status()
        {
            // 0 reads as OFF until a native call writes 1 back into this field.
            this.iStatus = 0;
        }
    }

    /// <summary>
    /// クラス名：CFWRP_AR_Size<br/>
    /// 機能概要：サイズ構造体<br/>
    /// 作成履歴：2008/02/25 CF-S10対応<br />
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CFWRP_AR_Size
    {
        /// <summary>
        /// メンバ名：dwSize<br/>
        /// 機能概要：取得サイズ<br/>
        /// </summary>
        public Int32 dwSize;

        /// <summary>
        /// メソッド名：コンストラクタ<br/>
        /// </summary>
        public CFWRP_AR_Size()
        {
            // Starts at 0 so that a size the native side leaves unwritten reads as empty.
            dwSize = 0;
        }
    }
}
