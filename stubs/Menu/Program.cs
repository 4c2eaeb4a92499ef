// スタンドイン: スイートの次のプログラム Menu.exe の代わりです (本物のメニュー画面ではありません)。
// 起動された社員ID を標準出力に書き、画面があればメッセージボックスでも表示します。
using System;
using System.Windows.Forms;

namespace Menu {
	static class Program {
		[STAThread]
		static void Main(string[] args) {
			string msg = string.Format("Menu (スタンドイン): 社員ID {0} で起動されました", args.Length > 0 ? args[0] : "(なし)");
			Console.WriteLine(msg);
			if (Environment.OSVersion.Platform == PlatformID.Win32NT || Environment.GetEnvironmentVariable("DISPLAY") != null) {
				MessageBox.Show(msg, "Menu");
			}
		}
	}
}
