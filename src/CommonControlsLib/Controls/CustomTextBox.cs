using System.Drawing;
using System.Windows.Forms;

namespace CommonControlsLib.Controls {
	/// <summary>
	/// 入力文字種・トリム・未入力チェックに対応したテキストボックス
	/// </summary>
	public class CustomTextBox : TextBox {
		#region Enum

		/// <summary>
		/// 入力できる文字の種類
		/// </summary>
		public enum MaxLengthKinds {
			半角英数記号混在,
			半角数字
		}

		/// <summary>
		/// トリムの種類
		/// </summary>
		public enum TrimSupportKinds {
			前後トリム,
			Trim
		}
		#endregion

		#region Property

		/// <summary>
		/// 未入力チェックの対象とするか
		/// </summary>
		public bool CheckOfNotInput { get; set; }

		/// <summary>
		/// 使用不可時の背景色
		/// </summary>
		public Color DisabledBackColor { get; set; }

		/// <summary>
		/// 使用可能時の背景色
		/// </summary>
		public Color EnabledBackColor { get; set; }

		/// <summary>
		/// 入力できる文字の種類
		/// </summary>
		public MaxLengthKinds MaxLengthKind { get; set; }

		/// <summary>
		/// 項目名 (メッセージに使う)
		/// </summary>
		public string Role { get; set; }

		/// <summary>
		/// フォーカスが抜けたときのトリム
		/// </summary>
		public TrimSupportKinds TrimSupport { get; set; }
		#endregion

		#region Event

		/// <summary>
		/// 入力できる文字の種類にない文字を受け付けません。
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e) {
			char c = e.KeyChar;
			if (!char.IsControl(c)) {
				bool allowed = this.MaxLengthKind == MaxLengthKinds.半角数字 ? ('0' <= c && c <= '9') : ('!' <= c && c <= '~');
				e.Handled = !allowed;
			}
			base.OnKeyPress(e);
		}

		/// <summary>
		/// フォーカスが抜けたとき前後の空白を取り除きます。
		/// </summary>
		protected override void OnLostFocus(System.EventArgs e) {
			this.Text = this.Text.Trim();
			base.OnLostFocus(e);
		}
		#endregion
	}
}
