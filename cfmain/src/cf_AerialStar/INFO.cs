using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using AR_CS;
using DR_CS;
using WI_CS;
using BT_CS;

namespace cf_AerialStar
{
	/// <summary>
	/// クラス名	：WIFI_INFO
	/// 機能概要	：Wifiオブジェクト情報構造体
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class WIFI_INFO
	{
		/// <summary>
		/// オブジェクト
		/// </summary>	
        public Button obj;

		/// <summary>
		/// サブオブジェクト
		/// </summary>	
        public Button obj_sub;
		
		/// <summary>
		/// 受信強度：範囲は0～9
		/// </summary>	
		public Int32 level = 0;
		
		/// <summary>
		/// 配置座標
		/// </summary>	
		public Point pos;
		
		/// <summary>
		/// 配置角度
		/// </summary>	
		public Int32 angle;
		
		/// <summary>
		/// ステータス
		/// </summary>	
		public Int32 status = 0;
		
		/// <summary>
		/// 表示回数
		/// </summary>	
		public Int32 count = 0;
		
        /// <summary>
		/// 移動時の角度（移動時のみ使用）
		/// </summary>	
		public Int32 move_angle = 0;
		
		/// <summary>
		/// 移動時の半径補正値（移動時のみ使用）
		/// </summary>	
		public Double move_radius = 0;
		
		/// <summary>
        /// 移動時の暫定位置（移動時のみ使用）
		/// </summary>	
		public Int32 move_level = 0;
		
		/// <summary>
		/// Palmコンフィグの有無フラグ
		/// </summary>	
		public Boolean IsConfig = false;
        
		/// <summary>
		/// オブジェクト情報
		/// </summary>
		public CFWRP_WI_AvailableList info = null;
	}
	
	/// <summary>
	/// クラス名	：BT_INFO
	/// 機能概要	：Btオブジェクト情報構造体
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class BT_INFO
	{
		/// <summary>
		/// オブジェクト
		/// </summary>	
        public Button obj;

		/// <summary>
		/// サブオブジェクト
		/// </summary>	
        public Button obj_sub;
		
		/// <summary>
		/// 配置座標
		/// </summary>	
		public Point pos;
		
		/// <summary>
		/// 配置角度
		/// </summary>	
		public Int32 angle;
		
		/// <summary>
		/// ステータス
		/// </summary>	
		public Int32 status = 0;
		
		/// <summary>
		/// 表示回数
		/// </summary>	
		public Int32 count = 0;
		
		/// <summary>
		/// 移動時の角度（移動時のみ使用）
		/// </summary>	
		public Int32 move_angle = 0;
		
		/// <summary>
		/// 移動時の半径補正値（移動時のみ使用）
		/// </summary>	
		public Double move_radius;
		
		/// <summary>
		/// オブジェクト情報
		/// </summary>
		public CFWRP_BT_RemoteDeviceList info;
	}
	
	/// <summary>
	/// クラス名	：WIFI_TBL
	/// 機能概要	：Wifiオブジェクト情報管理テーブル
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class WIFI_TBL
	{
		/// <summary>
		/// 表示オブジェクト格納領域
		/// </summary>	
        public System.Collections.ArrayList[] star_array;
		
		/// <summary>
		/// 生成オブジェクト格納領域
		/// </summary>	
        public System.Collections.ArrayList create_array;
		
		/// <summary>
		/// 削除オブジェクト格納領域
		/// </summary>	
        public System.Collections.ArrayList remove_array;
        
		/// <summary>
		/// 接続オブジェクト格納領域
		/// </summary>	
        public System.Collections.ArrayList change_array;
		
		/// <summary>
		/// ポジションデータ格納領域
		/// </summary>	
		public System.Windows.Point[,] pos_array;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WIFI_TBL()
        {
            // One list per ring, which matches the five rings of pos_array and the five radii in
            // AerialStar.Init. Index 0 is the outermost ring.
            star_array = new System.Collections.ArrayList[5];
            star_array[0] = new System.Collections.ArrayList();
            star_array[1] = new System.Collections.ArrayList();
            star_array[2] = new System.Collections.ArrayList();
            star_array[3] = new System.Collections.ArrayList();
            star_array[4] = new System.Collections.ArrayList();
            create_array  = new System.Collections.ArrayList();
            remove_array  = new System.Collections.ArrayList();
            change_array  = new System.Collections.ArrayList();
			// The first index is the ring (0 has radius 228) and the second is the angle in
			// quarter degrees. Example: [r, 360] is 90 degrees.
			pos_array     = new System.Windows.Point[5, AerialStar.ROTATE_CIRCLE_ANGLE];
		}
	}
	
	/// <summary>
	/// クラス名	：BT_TBL
	/// 機能概要	：Btオブジェクト情報管理テーブル
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class BT_TBL
	{
		/// <summary>
		/// 表示オブジェクト格納領域
		/// </summary>	
		public System.Collections.ArrayList star_array;
		
		/// <summary>
		/// 生成オブジェクト格納領域
		/// </summary>	
		public System.Collections.ArrayList create_array;
		
		/// <summary>
		/// 削除オブジェクト格納領域
		/// </summary>	
		public System.Collections.ArrayList remove_array;
		/// <summary>
		/// ポジションデータ格納領域
		/// </summary>	
		public System.Windows.Point[] pos_array;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BT_TBL()
        {
            star_array  = new System.Collections.ArrayList();
            create_array = new System.Collections.ArrayList();
            remove_array = new System.Collections.ArrayList();
			// A single ring with radius 154 set in AerialStar.Init. Index i is i / 4 degrees, the
			// same as in the Wi-Fi table.
			pos_array    = new System.Windows.Point[AerialStar.ROTATE_CIRCLE_ANGLE];
		}
	}
	
	/// <summary>
	/// クラス名	：CONTROL_INFO
	/// 機能概要	：描画処理で使用する共通情報
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class CONTROL_INFO
	{
        /// <summary>
        /// WiFi用のスタイル
        /// </summary>
        public Style wiStyle;

		/// <summary>
		/// Bluetoothのスタイル
		/// </summary>
		public Style btStyle;
        
        /// <summary>
        /// WiFi用のサブスタイル
        /// </summary>
        public Style wiStyleSub;

        /// <summary>
        /// Bluetooth用のサブスタイル
        /// </summary>
        public Style btStyleSub;

        /// <summary>
        /// 表示モード
        /// </summary>
        public Int32 mode;
		
		/// <summary>
		/// コントロールの高さ
		/// </summary>
		public Double height;
		
		/// <summary>
		/// コントロールの幅
		/// </summary>
		public Double width;
		
		/// <summary>
		/// コントロールの中心座標
		/// </summary>
		public Point center;

		/// <summary>
		/// 無線LAN/BTチップ制御スイッチ
		/// </summary>
		public CFWRP_AR_Status wiComSw;
		
		/// <summary>
		/// FnF8スイッチ
		/// </summary>
		public CFWRP_AR_Status FnF8;
		
		/// <summary>
		/// WifiデバイスのデバイスID
		/// </summary>
        public String wiDeviceID;

        /// <summary>
        /// Wifiデバイス情報
        /// </summary>
        public CFWRP_WI_DeviceInfo wiDeviceInfo = new CFWRP_WI_DeviceInfo();

		/// <summary>
		/// BtデバイスのデバイスID
		/// </summary>
		public String btDeviceID;

		/// <summary>
		/// Btデバイス情報
		/// </summary>
		public CFWRP_BT_LocalDeviceInfo btDeviceInfo = new CFWRP_BT_LocalDeviceInfo();

        /// <summary>
        /// マウスオーバーフラグ
        /// </summary>
		public Boolean IsMouseOver = false;

        /// <summary>
        /// 接続中のオブジェクト
        /// </summary>
		public Button connectObj = null;
        
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CONTROL_INFO()
		{
			//描画スタイルとコントロールサイズは仮の値で初期化する
			wiStyle   = new Style();
			btStyle   = new Style();
            // The sub styles stay null until setStyle runs. The main styles start as empty Style
            // objects, so they are never null.
            wiStyleSub = null;
            btStyleSub = null;
			// 0 is also the value setMode falls back to for anything other than 0 or 1.
			mode      = 0;
			// The default 640 x 480 gives the centre (320, 240). An Init that runs before
			// setWindowSize builds its tables around that point.
			height    = 480;
			width     = 640;
			center    = new Point(width / 2, height / 2);
			// Created here so getDeviceInfoMyPC can pass them straight to the native calls, which
			// fill iStatus.
			wiComSw   = new CFWRP_AR_Status();
			FnF8      = new CFWRP_AR_Status();
			// Null until getDeviceInfoMyPC finds a matching device in the profile, and still null
			// if none matches.
			wiDeviceID = null;
			btDeviceID = null;
		}
	}

	/// <summary>
	/// クラス名	：STAR_STATUS
	/// 機能概要	：Wifiオブジェクトのステータス（WIFI_INFO.status）
	/// </summary>
	public class STAR_STATUS
	{
		public const Int32 CREATE   = 0;
		public const Int32 UNCREATE = 1;
		public const Int32 NORMAL   = 2;
		public const Int32 MOVE     = 3;
		public const Int32 CHANGE   = 4;
		public const Int32 UNREMOVE = 5;
		public const Int32 REMOVE   = 6;
	}

	/// <summary>
	/// クラス名	：BT_STAT
	/// 機能概要	：Btオブジェクトのステータス（BT_INFO.status）
	/// </summary>
	public class BT_STAT
	{
		public const Int32 NORMAL_CREATE = 0;
		public const Int32 NORMAL_STAY   = 1;
		public const Int32 NORMAL_REMOVE = 2;
		public const Int32 NORMAL_INVIS  = 3;
		public const Int32 ROTATE_ANGLE  = 4;
		public const Int32 ROTATE_STOP   = 5;
		public const Int32 LARGE_REMOVE  = 6;
	}

	/// <summary>
	/// 列挙名	：ndsBtIcon
	/// 機能概要	：Btデバイスのアイコン（CFWRP_BT_RemoteDeviceList.dwICON）
	/// </summary>
	public enum ndsBtIcon
	{
		B_MOUSE,
		B_MOBILE,
		B_WAP,
		B_PC,
		B_PDA,
		B_PRINT,
		B_PHONE,
		B_CAMERA,
		B_BIP,
		B_VIDEO,
		B_BEAM,
		B_SCAN,
		B_HID,
		B_AUDIO,
		B_HDD,
		B_AV,
		B_HID_JOYSTICK,
		B_HID_GAMEPAD,
		B_HEADFONE,
		B_HID_KEYBOARD
	}
}
