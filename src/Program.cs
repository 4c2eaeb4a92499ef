/*
 * Application entry point. It reads the initialization file that sits beside the executable into
 * Globals.InitParam and builds Globals.Accessor from it. When a first command-line argument is
 * given, it loads staff data for that numeric ID. LoginForm is shown only if all of this succeeds;
 * otherwise the error is shown and the process ends.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;

namespace Login{
	static class Program	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// スタートアップ処理
			if (Application_Startup()) {
				Application.Run(new LoginForm());
			}
        }

		/// <summary>
		/// スタートアップ処理
		/// </summary>
		/// <returns></returns>
		private static bool Application_Startup() {
			try {
				// 初期化ファイルの読込み
				string fileFullPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\" + Globals.InitFileName;
				Globals.InitParam = new CommonClassLib.Initialize.InitializingInfo(fileFullPath);
				Globals.InitParam.Read();

				// アクセッサ生成
				Globals.Accessor = new CommonClassLib.Accessor.Accessor(Globals.InitParam);

				// Element 0 is the program itself, so a length above 1 means an ID was passed.
				string[] cmdArgs = Environment.GetCommandLineArgs();

				if (cmdArgs.Length > 1) {
					// int.Parse throws on a non-numeric argument; the catch shows the message and
					// returns false, so no form is shown.
					CommonProcessLib.Types.LoginUserData.StaffData = CommonProcessLib.Process.StaffInfo.GetData(int.Parse(cmdArgs[1]));
				}

				return true;
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return false;
			}
		}
	}
}
