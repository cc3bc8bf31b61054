/*
 * Starts the app from the command line. The first argument picks a mode, and /doctor is used when
 * there is none. /help opens help and /hidden exits at once. The app also exits for a Guest user,
 * or when it cannot open the handle of an ndstray process. A global mutex keeps one running copy.
 * A second copy writes the requested screen to the OpenCommand registry value and exits. The first
 * copy starts the watcher, opens the window for its mode and closes this root window.
 */
using System;
using System.Net.NetworkInformation;
using System.Timers;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Threading;


using System.Diagnostics;

using System.Threading;


using System.Security.Principal;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using System.Windows.Markup;

using cf_WiFiZero;
using cf_AerialStar;
using cf_BTStar;
using cf_UsEasy;

namespace cfmain {
	/// <summary>
	/// WindowRoot.xaml の相互作用ロジック
	/// </summary>
	public partial class WindowRoot : Window {

		// 多重起動禁止用
		private static System.Threading.Mutex _mutex;

		// レジストリキー（OpenCommand の書き込み先と監視先）
		public const string REG_KEY = "SOFTWARE\\SOLVIMEX\\ConfigFree\\";

		public WindowRoot() {
			this.InitializeComponent();
			this.Loaded += new RoutedEventHandler(WindowRoot_Loaded);
		}

		/// <summary>
		/// Native helper that fills stBuff of the passed CFWRP_NLS with the text for its stID.
		/// </summary>
		[DllImport("CFWRP_CS.dll")]
		private static extern bool CFWRP_NdsLoadString([In, Out] CFWRP_NLS pndsNLS);

		[DllImport("CFWRPDR_CS.dll", EntryPoint = "CFWRP_DR_OnHelp")]
		private static extern Int32 CFWRP_DR_OnHelp();

		/// <summary>
		/// プロファイル・ドクター起動時のフレームワーク処理実行
		/// </summary>
        private void WindowRoot_Loaded(object sender, RoutedEventArgs e) {
			string mode = "";

			string[] args;
			// 実行ファイル名取得
			args = System.Environment.GetCommandLineArgs();
			// args[0] is the program path, so the mode is the first real argument.
			if (1 < args.Length) {
				mode = args[1];
			}
			else {
				mode = "/doctor";
			}

			// コマンドラインのオプションで処理
			switch (mode) {
			// Mode strings are compared exactly, so a mode in different letter case falls to the
			// default.
			case "/help":
				// ヘルプファイルから開く
				CFWRP_DR_OnHelp();
				System.Environment.Exit(0);
				break;
			case "/hidden":
				System.Environment.Exit(0);
				break;
			default:
				break;
			}

			// ゲストユーザではエラー
			System.AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
			// The policy set on the line above makes CurrentPrincipal a WindowsPrincipal, so this
			// cast and the Guest test depend on it.
			WindowsPrincipal CurrentPrincipal = (WindowsPrincipal)System.Threading.Thread.CurrentPrincipal;
			if (CurrentPrincipal.IsInRole(WindowsBuiltInRole.Guest)) {
				CFWRP_NLS _nls = new CFWRP_NLS();
				_nls.stID = "IDS_WARNING_ADMIN";
				CFWRP_NdsLoadString(_nls);
				MessageBox.Show(_nls.stBuff);
				ndsDBGError((int)ndsDBG.fatal, -1, "WindowRoot_Loaded", "Guest user runs ConfigFree.");
				System.Environment.Exit(0);
			}

			//FUS起動チェック
			System.Diagnostics.Process[] ps = Process.GetProcessesByName("ndstray");
			if (ps.Length != 0) {
				foreach (System.Diagnostics.Process p in ps) {
					try {
						// Reading Handle throws when the process cannot be opened, and that case
						// shows the warning and exits.
						IntPtr handle = p.Handle;
					}
					catch (Exception e5) {
						CFWRP_NLS _nls = new CFWRP_NLS();
						_nls.stID = "IDS_WARNING_FUS";
						CFWRP_NdsLoadString(_nls);
						MessageBox.Show(_nls.stBuff + e5.Message);
						System.Environment.Exit(0);
					}
					p.Dispose();
				}	
			}

			// 二重起動チェック
			try {
				// The name starts with Global\, so copies in other user sessions share it; the
				// static field keeps the mutex alive for the whole process.
				_mutex = new System.Threading.Mutex(false, @"Global\cfmain");
			}
			catch (Exception ex) {
				CFWRP_NLS _nls = new CFWRP_NLS();
				_nls.stID = "IDS_WARNING_FUS";
				CFWRP_NdsLoadString(_nls);
				MessageBox.Show(_nls.stBuff);
				ndsDBGError((int)ndsDBG.fatal, -1, "WindowRoot_Loaded", ex.Message);
				System.Environment.Exit(0);
			}

			// A zero timeout returns at once: false means another copy holds the mutex.
			if (_mutex.WaitOne(0, false) == false) {
				try {
					// レジストリ操作用
					string regKey; // レジストリキー
					RegistryKey hKeyCU; // ユーザーのレジストリキー
					regKey = REG_KEY;
					// レジストリアクセス
					hKeyCU = Registry.CurrentUser.CreateSubKey(regKey);

					// The running copy learns what to open through the OpenCommand value, which
					// App.watchOpenCommand reads; modes not listed write nothing.
					switch (mode) {
					case "/profile":
						hKeyCU.SetValue("OpenCommand", (Int32)ndsDialogType.ProfileCreate);
						break;
					case "/doctor":
						hKeyCU.SetValue("OpenCommand", (Int32)ndsDialogType.DrStart);
						break;
					case "/radar":
						hKeyCU.SetValue("OpenCommand", (Int32)ndsDialogType.WZSelect);
						break;
					case "/wps":
						hKeyCU.SetValue("OpenCommand", (Int32)ndsDialogType.WifiConfigured);
						break;
					default:
						break;
					}

					hKeyCU.Close();
				}
				catch (System.NullReferenceException e2) {
					ndsDBGError((int)ndsDBG.fatal, -1, "WindowRoot_Loaded", "Registry.CurrentUser.CreateSubKey : " + e2.Message);
				}
				finally {
					// Runs even when the registry write fails, so a second copy never opens a
					// window.
					System.Environment.Exit(0);
				}
			}

			// 二重起動した側が OpenCommand に書いた画面を開く
			App.watchOpenCommand();

			// パーツ設定でウィンドウ起動（指定アプリやCPLから）
			switch (mode) {
			// Any other mode, including one with no OpenCommand entry above, opens Window1.
			case "/doctor":
				Window1 win1 = new Window1();
				win1.Show();
				break;
			case "/profile":
				Window3 win3 = new Window3();
				win3.Show();
				break;
			case "/radar":
				Window2 win2 = new Window2();
				win2.Show();
				break;
			case "/wps":
				Window2 win2wps = new Window2();
				win2wps.bWPS = true;
				win2wps.Show();
				break;
			default:
				Window1 win1default = new Window1();
				win1default.Show();
				break;
			}
			this.Close();
		}

		// エラー取得関数▼
		/// <summary>
		/// 異常メッセージ表示処理
		/// </summary>
		private void ndsDBGError(int i, int err, string function, string error) {
			// Only the fatal level shows a message box; other levels show nothing.
			switch (i) {
			// Only the fatal level shows a box, with the function name and error code.
			case (int)ndsDBG.fatal:
				MessageBox.Show("Fatal:\"" + error + "\" in " + function + "(" + err + ")");
				break;
			default:
				break;
			}
		}
	}
}
