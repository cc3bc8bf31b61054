using System.Windows;

namespace cf_WiFiZero {
	/// <summary>
	/// Window2.xaml の相互作用ロジック: 接続先選択（/radar）、WPS設定（/wps）
	/// </summary>
	public partial class Window2 : Window {
		// WPS設定モード（/wps で起動）
		public bool bWPS = false;

		public Window2() {
			this.InitializeComponent();
		}
	}
}
