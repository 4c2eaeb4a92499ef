using System.Windows.Forms;
using CommonControlsLib.Controls;

namespace CommonProcessLib.Check {
	/// <summary>
	/// 入力チェック
	/// </summary>
	public class Checker {
		#region Enum

		/// <summary>
		/// メッセージの種類
		/// </summary>
		public enum MessageKinds {
			NotInput
		}
		#endregion

		/// <summary>
		/// チェック対象
		/// </summary>
		private CustomTextBox box;

		private Checker(CustomTextBox box) {
			this.box = box;
		}

		/// <summary>
		/// テキストボックスのチェックを始めます。
		/// </summary>
		public static Checker DoCheck(CustomTextBox box) {
			return new Checker(box);
		}

		/// <summary>
		/// 未入力 (前後の空白を除いて空) のとき true
		/// </summary>
		public bool IsNotInput() {
			return this.box.Text.Trim().Length == 0;
		}

		/// <summary>
		/// 種類に応じたメッセージを表示します。
		/// </summary>
		public static void ViewMessage(string role, MessageKinds kind) {
			ViewMessage(role, "入力されていません");
		}

		/// <summary>
		/// 項目名とメッセージを表示します。
		/// </summary>
		public static void ViewMessage(string role, string message) {
			MessageBox.Show(string.Format("{0}：{1}", role, message), Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		}
	}
}
