using System.Windows;

namespace cfmain {
	/// <summary>
	/// Window1.xaml の相互作用ロジック: ドクター（/doctor）
	/// </summary>
	public partial class Window1 : Window {
		public Window1() {
			this.InitializeComponent();
		}
	}
}
