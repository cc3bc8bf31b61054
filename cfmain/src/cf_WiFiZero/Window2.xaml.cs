/*
 * Scans nearby Wi-Fi and Bluetooth devices through the native CFWRPAR_CS.dll and draws each one as
 * a star button on the Radar canvas around the computer icon. Two dispatcher timers drive it:
 * every 3 seconds scanDevice refills AerialStar's static device lists and has WiFiStar and BTStar
 * analyze them, and every 40 ms moveStar moves the stars, syncs the canvas with the stars that
 * exist and shows a side button for the star under the mouse. All device and star state lives in
 * AerialStar's statics, so this window only tracks which buttons it has put on its own canvas.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using AR_CS;
using BT_CS;
using WI_CS;
using cf_AerialStar;
using cf_BTStar;
using cf_WiFiStar;

namespace cf_WiFiZero {
	/// <summary>
	/// Window2.xaml の相互作用ロジック: 接続先選択（/radar）、WPS設定（/wps）
	/// Wi-Fi と Bluetooth の星を AerialStar、WiFiStar、BTStar で描画する
	/// </summary>
	public partial class Window2 : Window {
		// WPS設定モード（/wps で起動）
		public bool bWPS = false;

		private AerialStar aerial = new AerialStar();
		private WiFiStar wifiStar = new WiFiStar();
		private BTStar btStar = new BTStar();

		// 検索タイマーと移動タイマー
		private DispatcherTimer scanTimer = new DispatcherTimer();
		/// <summary>
		/// Runs far more often than scanTimer, so stars move smoothly between scans.
		/// </summary>
		private DispatcherTimer moveTimer = new DispatcherTimer();

		// Canvas に置いた星と、マウスオーバー中の星のサブオブジェクト
		private ArrayList shownObj = new ArrayList();
		/// <summary>
		/// Side button currently on the canvas, or null when none is shown; moveStar compares
		/// against it so the canvas changes only when the hovered star changes.
		/// </summary>
		private Button shownSub = null;

		/// <summary>
		/// Each list is read in three steps: the Size call gives the item count, the plain call
		/// fills an item's fixed fields and string lengths, and the Mem call fills the strings once
		/// InitAllocData has sized them.
		/// </summary>
		[DllImport("CFWRPAR_CS.dll")]
		private static extern int CFWRP_WI_GetAvailableListSize([In, Out] CFWRP_AR_Size pSize);

		[DllImport("CFWRPAR_CS.dll")]
		private static extern int CFWRP_WI_GetAvailableList([In] int index, [In, Out] CFWRP_WI_AvailableList pItem);

		[DllImport("CFWRPAR_CS.dll")]
		private static extern int CFWRP_WI_GetMemAvailableList([In] int index, [In, Out] CFWRP_WI_AvailableList pItem);

		[DllImport("CFWRPAR_CS.dll")]
		private static extern int CFWRP_BT_GetRemoteDeviceListSize([In, Out] CFWRP_AR_Size pSize);

		[DllImport("CFWRPAR_CS.dll")]
		private static extern int CFWRP_BT_GetRemoteDeviceList([In] int index, [In, Out] CFWRP_BT_RemoteDeviceList pItem);

		[DllImport("CFWRPAR_CS.dll")]
		private static extern int CFWRP_BT_GetMemRemoteDeviceList([In] int index, [In, Out] CFWRP_BT_RemoteDeviceList pItem);

		[DllImport("CFWRPAR_CS.dll")]
		private static extern int CFWRP_BT_GetLocalDeviceInfo([In, Out] CFWRP_BT_LocalDeviceInfo pInfo);

		[DllImport("CFWRPAR_CS.dll")]
		private static extern int CFWRP_BT_GetMemLocalDeviceInfo([In, Out] CFWRP_BT_LocalDeviceInfo pInfo);

		public Window2() {
			this.InitializeComponent();
			this.Loaded += new RoutedEventHandler(Window2_Loaded);
			this.Closed += new EventHandler(Window2_Closed);
		}

		private void Window2_Loaded(object sender, RoutedEventArgs e) {
			// Init reads the centre that setWindowSize stores, so the size comes first.
			aerial.setWindowSize(this);
			aerial.setStyle((Style)FindResource("WiFiStarStyle"), (Style)FindResource("BTStarStyle"),
				(Style)FindResource("WiFiStarSubStyle"), (Style)FindResource("BTStarSubStyle"));
			aerial.Init();
			aerial.getDeviceInfoMyPC();

			// 自PCは中心
			Canvas.SetLeft(PC, AerialStar.ctrl.center.X - PC.Width / 2);
			Canvas.SetTop(PC, AerialStar.ctrl.center.Y - 12);

			// Scanning once right away means stars exist before the first 3-second tick.
			scanDevice();
			scanTimer.Interval = TimeSpan.FromSeconds(3);
			scanTimer.Tick += delegate { scanDevice(); };
			scanTimer.Start();
			moveTimer.Interval = TimeSpan.FromMilliseconds(40);
			moveTimer.Tick += delegate { moveStar(); };
			moveTimer.Start();
		}

		private void Window2_Closed(object sender, EventArgs e) {
			// Stopping both timers keeps their ticks from touching this window's canvas after it
			// has closed.
			scanTimer.Stop();
			moveTimer.Stop();
			// The star tables are AerialStar's statics, so another radar window can show them.
			Radar.Children.Clear();
		}

		/// <summary>
		/// 周囲の Wi-Fi と Bluetooth を取得して星を作成/削除する
		/// </summary>
		private void scanDevice() {
			CFWRP_AR_Size size = new CFWRP_AR_Size();
			int i;

			// The list is rebuilt from scratch on every scan.
			AerialStar.pWiFiAvailableItem_array.Clear();
			// A status of 0 means success; any other status leaves the Wi-Fi list empty for this
			// scan.
			if (CFWRP_WI_GetAvailableListSize(size) == 0) {
				for (i = 0; i < size.dwSize; i++) {
					CFWRP_WI_AvailableList item = new CFWRP_WI_AvailableList();
					// A failure on either call for an item ends the loop, so the items read before
					// it stay in the list.
					if (CFWRP_WI_GetAvailableList(i, item) != 0) {
						break;
					}
					// The strings must be sized before the Mem call writes into them.
					item.InitAllocData(0);
					if (CFWRP_WI_GetMemAvailableList(i, item) != 0) {
						break;
					}
					AerialStar.pWiFiAvailableItem_array.Add(item);
				}
			}

			size = new CFWRP_AR_Size();
			AerialStar.pBtRemoteDeviceItem_array.Clear();
			if (CFWRP_BT_GetRemoteDeviceListSize(size) == 0) {
				for (i = 0; i < size.dwSize; i++) {
					CFWRP_BT_RemoteDeviceList item = new CFWRP_BT_RemoteDeviceList();
					if (CFWRP_BT_GetRemoteDeviceList(i, item) != 0) {
						break;
					}
					item.InitAllocData(0);
					if (CFWRP_BT_GetMemRemoteDeviceList(i, item) != 0) {
						break;
					}
					AerialStar.pBtRemoteDeviceItem_array.Add(item);
				}
			}

			CFWRP_BT_LocalDeviceInfo local = new CFWRP_BT_LocalDeviceInfo();
			if (CFWRP_BT_GetLocalDeviceInfo(local) == 0) {
				local.InitAllocData(0);
				CFWRP_BT_GetMemLocalDeviceInfo(local);
			}
			// The local device info is replaced on every scan.
			AerialStar.pBtLocalDeviceInfo = local;

			wifiStar.analyzeDeviceInfo();
			btStar.analyzeDeviceInfo();
			// BTStar.analyzeDeviceInfo puts the local device in ctrl for the computer icon.
			PC.Content = AerialStar.ctrl.btDeviceInfo.stFNAME;
		}

		/// <summary>
		/// 星を移動して Canvas に配置する
		/// </summary>
		private void moveStar() {
			foreach (WIFI_INFO star in wifiStar.updateMovingStar()) {
				placeObj(star.obj, star.pos);
			}
			foreach (WIFI_INFO star in wifiStar.updateNormalStar()) {
				placeObj(star.obj, star.pos);
			}
			// BTStar.updateMovingStar runs its updateNormalStar itself, so one call moves BT stars.
			foreach (BT_INFO star in btStar.updateMovingStar()) {
				placeObj(star.obj, star.pos);
			}

			// 表示する星を Canvas に追加し、無くなった星を Canvas から削除する
			ArrayList allObj = new ArrayList();
			foreach (WIFI_INFO star in wifiStar.getAllStarArray()) {
				showObj(star.obj, star.pos);
				allObj.Add(star.obj);
			}
			foreach (BT_INFO star in btStar.getAllStarArray()) {
				showObj(star.obj, star.pos);
				allObj.Add(star.obj);
			}
			// The loop walks a copy because removing from shownObj while enumerating it directly
			// would throw.
			foreach (Button obj in shownObj.ToArray()) {
				if (!allObj.Contains(obj)) {
					Radar.Children.Remove(obj);
					shownObj.Remove(obj);
				}
			}

			// マウスオーバー中の星のサブオブジェクトを横に表示する
			Button sub = null;
			Point pos = new Point();
			Button over = wifiStar.searchMouseOverObj();
			if (over != null) {
				WIFI_INFO star = wifiStar.searchStarObj(over);
				sub = star.obj_sub;
				pos = star.pos;
			}
			else if ((over = btStar.searchMouseOverObj()) != null) {
				// The Bluetooth side has no star lookup by button here, so the list is searched
				// for the button that matches.
				foreach (BT_INFO star in btStar.getAllStarArray()) {
					if (star.obj == over) {
						sub = star.obj_sub;
						pos = star.pos;
					}
				}
			}
			// Adding a button that is already a child of the canvas would throw, so the canvas is
			// touched only when the hovered star changes.
			if (sub != shownSub) {
				if (shownSub != null) {
					Radar.Children.Remove(shownSub);
				}
				if (sub != null) {
					Radar.Children.Add(sub);
				}
				shownSub = sub;
			}
			if (sub != null) {
				// Here over is never null, because sub is only set after a star was found under
				// the mouse. The side button sits 4 px to the right of its star at the same
				// height; for example, a star at (100, 50) that is 20 wide puts it at (124, 50).
				placeObj(sub, new Point(pos.X + over.ActualWidth + 4, pos.Y));
			}
		}

		private void showObj(Button obj, Point pos) {
			// The star tables are AerialStar's statics: a star that another open radar window
			// shows stays there until that window closes.
			if (!shownObj.Contains(obj) && obj.Parent == null) {
				Radar.Children.Add(obj);
				shownObj.Add(obj);
				placeObj(obj, pos);
			}
		}

		private void placeObj(Button obj, Point pos) {
			Canvas.SetLeft(obj, pos.X);
			Canvas.SetTop(obj, pos.Y);
		}
	}
}
