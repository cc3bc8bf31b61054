/*
 * Prepares geometry and device data for a circular layout of Wi-Fi and Bluetooth items. All state
 * lives in static fields (ctrl, wifi, bt, rad_array), so every AerialStar instance shares the same
 * tables. setWindowSize sets ctrl.center, and Init then fills five Wi-Fi rings, one Bluetooth ring
 * and a radian table of 1440 steps around that center, so the size must be set before Init.
 * getDeviceInfoMyPC calls native functions in sequence, stores switch states in ctrl, and picks
 * Wi-Fi and Bluetooth device IDs out of the current network profile.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using DR_CS;
using AR_CS;
using NDS_CS;
using WI_CS;
using BT_CS;

namespace cf_AerialStar
{
    /// <summary>
    /// クラス名：AerialStar<br/>
    /// 機能概要：スゴワザAerialStar描画<br/>
    /// 作成履歴：2008/05/13<br/>
    /// </summary>
    public class AerialStar
    {
        #region メンバ

        // 1周の角度数（360度 × 4、0.25度単位）
        public const int ROTATE_CIRCLE_ANGLE = 360 * 4;

        // コントロール情報
        public static CONTROL_INFO ctrl = new CONTROL_INFO();

        // Wifiテーブル情報
        public static WIFI_TBL wifi = new WIFI_TBL();

        // Btテーブル情報
        public static BT_TBL bt = new BT_TBL();

        // 移動中判定（接続先変更でtrue）
        public static int moving = 0;

        // ラジアン配列
        public static double[] rad_array = new double[ROTATE_CIRCLE_ANGLE];

        // Wifi設定取得用パラメータ
        public static CFWRP_WI_DeviceInfo pWiFiDeviceInfo = new CFWRP_WI_DeviceInfo();
        public static ArrayList pWiFiAvailableItem_array = new ArrayList();

        // Bt設定取得用パラメータ
        public static CFWRP_BT_LocalDeviceInfo pBtLocalDeviceInfo = new CFWRP_BT_LocalDeviceInfo();
        public static ArrayList pBtRemoteDeviceItem_array = new ArrayList();

        #endregion

        #region DllImport

        /// <summary>
        /// [In, Out] on the class parameters has the marshaler copy fields to native code and copy
        /// the native writes back into the same managed object, which is how results reach the
        /// caller.
        /// </summary>
        [DllImport("CFWRP_CS.dll")]
        private static extern int CFWRP_NDS_GetCurrentProfileDevice
        (
            [In] int index,
            [In, Out] CFWRP_NDS_PF_DEV ndsPF_DEV
        );
        
        [DllImport("CFWRP_CS.dll")]
        private static extern int CFWRP_NDS_GetCurrentProfile
        (
            [In, Out] CFWRP_NDS_PF ndsPF
        );
        
        [DllImport("CFWRP_CS.dll")]
        private static extern int CFWRP_NDS_GetMemCurrentProfile
        (
            [In, Out] CFWRP_NDS_PF ndsPF
        );
        
        [DllImport("CFWRP_CS.dll")]
        private static extern int CFWRP_NDS_GetMemCurrentProfileDevice
        (
            [In] int index,
            [In, Out] CFWRP_NDS_PF_DEV ndsPF_DEV
        );
        
        [DllImport("CFWRP_CS.dll")]
        private static extern int CFWRP_NDS_GetCurrentProfileMemClear();
        
        /// <summary>
        /// Both AR functions write a switch state into the single field of the CFWRP_AR_Status
        /// passed in; getDeviceInfoMyPC passes ctrl.wiComSw and ctrl.FnF8, so results land in the
        /// shared control info.
        /// </summary>
        [DllImport("CFWRPAR_CS.dll")]
        private static extern int CFWRP_AR_GetWirelessCommunicationSwitchStatus
        (
            [In, Out] CFWRP_AR_Status pStatus
        );
        
        [DllImport("CFWRPAR_CS.dll")]
        private static extern int CFWRP_AR_GetFnF8Status
        (
            [In, Out] CFWRP_AR_Status pStatus
        );
        
        [DllImport("CFWRPAR_CS.dll")]
        private static extern int CFWRP_BT_OpenAPI();

        #endregion

        #region メソッド
        /// <summary>
        /// メソッド名：Init<br/>
        /// 機能概要：配置座標テーブルとラジアンテーブルの作成<br/>
        /// </summary>
        public void Init()
        {
            // zoom = 4 gives quarter-degree steps, so each table gets 360 * 4 = 1440 entries,
            // matching ROTATE_CIRCLE_ANGLE and the array sizes in WIFI_TBL and BT_TBL.
            double zoom = 4;
            double angle = 0;
            double rad =0;
            
            //WiFi_Position_tbl1作成
            angle = 0 - 1 / zoom;
            double radius = 228;
            // Starting at -0.25 and adding 0.25 before use makes index i hold i * 0.25 degrees,
            // from 0 at i = 0 to 359.75 at i = 1439.
            for ( int i = 0; i < 360 * zoom; i++ )
            {
                angle = angle + 1 / zoom;
                angle = angle % 360;
                rad = ( Math.PI * angle ) / 180;
                // Sine drives X and minus cosine drives Y, so angle 0 is straight above the center
                // and angles grow clockwise on screen. Example with the default center (320, 240)
                // and radius 228: i = 360 is 90 degrees, giving X = 548 and Y about 240.
                wifi.pos_array[0, i].X = (Math.Sin(rad) * radius) + ctrl.center.X;
                wifi.pos_array[0, i].Y = ctrl.center.Y - (Math.Cos(rad) * radius);
            }

            //WiFi_Position_tbl2作成
            angle = 0 - 1 / zoom;
            // Rows 0 to 4 of wifi.pos_array use radii 228, 192, 154, 118 and 80, so the same index
            // gives the same angle on every ring.
            radius = 192;
            for ( int i = 0; i < 360 * zoom; i++ )
            {
                angle = angle + 1 / zoom;
                angle = angle % 360;
                rad = ( Math.PI * angle ) / 180;
                wifi.pos_array[1, i].X = (Math.Sin(rad) * radius) + ctrl.center.X;
                wifi.pos_array[1, i].Y = ctrl.center.Y - (Math.Cos(rad) * radius);
            }

            //WiFi_Position_tbl3作成
            angle = 0 - 1 / zoom;
            radius = 154;
            for ( int i = 0; i < 360 * zoom; i++ )
            {
                angle = angle + 1 / zoom;
                angle = angle % 360;
                rad = ( Math.PI * angle ) / 180;
                wifi.pos_array[2, i].X = (Math.Sin(rad) * radius) + ctrl.center.X;
                wifi.pos_array[2, i].Y = ctrl.center.Y - (Math.Cos(rad) * radius);
            }

            //WiFi_Position_tbl4作成
            angle = 0 - 1 / zoom;
            radius = 118;
            for ( int i = 0; i < 360 * zoom; i++ )
            {
                angle = angle + 1 / zoom;
                angle = angle % 360;
                rad = ( Math.PI * angle ) / 180;
                wifi.pos_array[3, i].X = (Math.Sin(rad) * radius) + ctrl.center.X;
                wifi.pos_array[3, i].Y = ctrl.center.Y - (Math.Cos(rad) * radius);
            }

            //WiFi_Position_tbl5作成
            angle = 0 - 1 / zoom;
            radius = 80;
            for ( int i = 0; i < 360 * zoom; i++ )
            {
                angle = angle + 1 / zoom;
                angle = angle % 360;
                rad = ( Math.PI * angle ) / 180;
                wifi.pos_array[4, i].X = (Math.Sin(rad) * radius) + ctrl.center.X;
                wifi.pos_array[4, i].Y = ctrl.center.Y - (Math.Cos(rad) * radius);
            }

            //BT_Position_tbl作成
            angle = 0 - 1 / zoom;
            // Radius 154 matches Wi-Fi row 2, so bt.pos_array[i] equals wifi.pos_array[2, i] for
            // every i.
            radius = 154;
            for ( int i = 0; i < 360 * zoom; i++ )
            {
                angle = angle + 1 / zoom;
                angle = angle % 360;
                rad = ( Math.PI * angle ) / 180;
                bt.pos_array[i].X = (Math.Sin(rad) * radius) + ctrl.center.X;
                bt.pos_array[i].Y = ctrl.center.Y - (Math.Cos(rad) * radius);
            }

            //EllipseGeometryテーブル作成
            angle = 0 - 1 / zoom;
            // rad_array[i] holds the radian value used for index i in the position tables, without
            // center or radius.
            for(int i = 0;i < 360 * zoom;i++)
            {
                angle = angle + 1/ zoom;
                angle = angle % 360;
                rad = ( Math.PI * angle ) / 180;
                rad_array[i] = rad;
            }
        }

		/// <summary>
		/// メソッド名：setStyle<br/>
		/// 機能概要：描画オブジェクトのスタイル設定 <br/>
		/// 引数 ：wiStyle WiFi用のスタイル</br>
		/// 　　 ：btStyle BT用のスタイル</br>
		/// 　　 ：wiStyleSub WiFi用のサブスタイル</br>
		/// 　　 ：btStyleSub BT用のサブスタイル</br>
		/// </summary>
		public void setStyle(Style wiStyle, Style btStyle, Style wiStyleSub, Style btStyleSub)
		{
            // Stored by reference in the shared ctrl; the sub styles may be null, as they are
            // before this call.
            ctrl.wiStyle = wiStyle;
			ctrl.wiStyleSub = wiStyleSub;
            ctrl.btStyle = btStyle;
            ctrl.btStyleSub = btStyleSub;
		}
		
		/// <summary>
		/// メソッド名：setMode<br/>
		/// 機能概要：コントロールの表示モードの設定 <br/>
		/// 引数 ：mode コントロールの表示モード</br>
		/// </summary>
		public void setMode(int mode)
		{
			//不正な値は初期値にする
			ctrl.mode = (mode == 0 || mode == 1) ? mode : 0;
		}
		
		/// <summary>
		/// メソッド名：setWindowSize<br/>
		/// 機能概要：コントロールのサイズ設定 <br/>
		/// 引数 ：wnd サイズの基準とするウィンドウ</br>
		/// </summary>
		public void setWindowSize(Window wnd)
		{
			// Only ctrl changes; the position tables keep the center from the last Init, so Init
			// has to run again after a size change. Example: an 800 by 600 window gives center
			// (400, 300).
			ctrl.width  = wnd.Width;
			ctrl.height = wnd.Height;
			ctrl.center.X = wnd.Width / 2;
			ctrl.center.Y = wnd.Height / 2;
		}
		
		/// <summary>
		/// メソッド名：getDeviceInfoMyPC<br/>
		/// 機能概要：自PCのWi-Fiデバイス、Btデバイスの取得 <br/>
		/// 引数 ：なし</br>
		/// 返り値：成功時は0、失敗時はエラーコード</br>
		/// </summary>
		public int getDeviceInfoMyPC()
		{
			int iReturnValue;
            CFWRP_NDS_PF ndsPF = new CFWRP_NDS_PF();
            int iIndex;

            //無線LAN/BTチップ制御スイッチの取得
            iReturnValue = CFWRP_AR_GetWirelessCommunicationSwitchStatus(ctrl.wiComSw);
            // Each native call is checked in turn, and the first nonzero code is returned at once
            // with later steps left undone.
            if (iReturnValue != 0)
            {
                return iReturnValue;
            }

            //FnF8スイッチの取得
            iReturnValue = CFWRP_AR_GetFnF8Status(ctrl.FnF8);
            if (iReturnValue != 0)
            {
                return iReturnValue;
            }
            
            // 現在のネットワークプロファイルを取得
            iReturnValue = CFWRP_NDS_GetCurrentProfile(ndsPF);
            if (iReturnValue != 0)
            {
                return iReturnValue;
            }

            // The memory read receives the profile object after CFWRP_NDS_GetCurrentProfile filled
            // it and InitPF(0) ran on it.
            ndsPF.InitPF(0);
            // ネットワークプロファイルをメモリから取得（ネットワークプロファイルへのデバイス追加前）
            iReturnValue = CFWRP_NDS_GetMemCurrentProfile(ndsPF);
            if (iReturnValue != 0)
            {
                return iReturnValue;
            }

            // Runs DEV_dwDeviceSize times as left by the memory read; with zero devices both
            // device IDs keep their earlier values, null on a fresh ctrl.
            for (iIndex = 0; iIndex < ndsPF.DEV_dwDeviceSize; iIndex++)
            {
                CFWRP_NDS_PF_DEV ndsPF_DEV = new CFWRP_NDS_PF_DEV();

                // ネットワークプロファイルデバイスの取得
                iReturnValue = CFWRP_NDS_GetCurrentProfileDevice(iIndex, ndsPF_DEV);
                if (iReturnValue != 0)
                {
                    return iReturnValue;
                }

                ndsPF_DEV.InitPF_DEV(0);
                iReturnValue = CFWRP_NDS_GetMemCurrentProfileDevice(iIndex, ndsPF_DEV);
                if (iReturnValue != 0)
                {
                    return iReturnValue;
                }

                // Type 0 with nonzero fWiFi sets the Wi-Fi ID and type 5 the Bluetooth ID; when
                // several devices match, the last in index order wins.
                if ((ndsPF_DEV.dwType == 0) && (0 != ndsPF_DEV.fWiFi))
                {
                    // デバイスがWi-Fiの場合
                    ctrl.wiDeviceID = ndsPF_DEV.stDevID;
                }
                else if (ndsPF_DEV.dwType == 5)
                {
                    // デバイスがBluetoothの場合
                    ctrl.btDeviceID = ndsPF_DEV.stDevID;
                }
            }

            // The clear call's result is not kept, and iReturnValue is 0 here because every
            // nonzero code returned earlier.
            CFWRP_NDS_GetCurrentProfileMemClear();
			return iReturnValue;
		}

        #endregion
    }
}
