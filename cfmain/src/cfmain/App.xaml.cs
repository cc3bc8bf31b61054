using System;
using System.Windows;
using System.Windows.Threading;

using Microsoft.Win32;

using cf_UsEasy;
using cf_WiFiZero;

namespace cfmain {
	/// <summary>
	/// App.xaml の相互作用ロジック: WindowRoot.xaml（プロジェクトからのパス）から起動する
	/// </summary>
	public partial class App : Application {

		// OpenCommand の監視タイマー
		private static DispatcherTimer openCommandTimer;

		/// <summary>
		/// 起動中のコピーで、二重起動した側が OpenCommand に書いた画面を開く監視を始める
		/// </summary>
		public static void watchOpenCommand() {
			openCommandTimer = new DispatcherTimer();
			openCommandTimer.Interval = TimeSpan.FromSeconds(1);
			openCommandTimer.Tick += new EventHandler(openCommandTimer_Tick);
			openCommandTimer.Start();
		}

		private static void openCommandTimer_Tick(object sender, EventArgs e) {
			RegistryKey hKeyCU = Registry.CurrentUser.OpenSubKey(WindowRoot.REG_KEY, true);
			if (hKeyCU == null) {
				return;
			}
			object command = hKeyCU.GetValue("OpenCommand");
			if (command != null) {
				// The value is deleted first, so each request opens one window.
				hKeyCU.DeleteValue("OpenCommand");
				// WindowRoot_Loaded opens the same window for each mode.
				switch ((ndsDialogType)(Int32)command) {
				case ndsDialogType.DrStart:
					new Window1().Show();
					break;
				case ndsDialogType.ProfileCreate:
					new Window3().Show();
					break;
				case ndsDialogType.WZSelect:
					new Window2().Show();
					break;
				case ndsDialogType.WifiConfigured:
					Window2 win2wps = new Window2();
					win2wps.bWPS = true;
					win2wps.Show();
					break;
				default:
					break;
				}
			}
			hKeyCU.Close();
		}
	}
}
