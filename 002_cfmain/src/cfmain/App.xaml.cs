using System.Windows;

namespace cfmain {
	/// <summary>
	/// App.xaml の相互作用ロジック: WindowRoot.xaml（プロジェクトからのパス）から起動する
	/// </summary>
	public partial class App : Application {
	}
}
