using System.Windows;

namespace cf_UsEasy {
	/// <summary>
	/// Window3.xaml の相互作用ロジック: プロファイル作成（/profile）
	/// </summary>
	public partial class Window3 : Window {
		public Window3() {
			this.InitializeComponent();
		}
	}
}
