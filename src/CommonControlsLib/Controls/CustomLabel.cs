using System.Drawing;
using System.Windows.Forms;

namespace CommonControlsLib.Controls {
	/// <summary>
	/// クリア対応のラベル
	/// </summary>
	public class CustomLabel : Label {
		#region Property

		/// <summary>
		/// クリア時に文字を消すか
		/// </summary>
		public bool ClearTextWithCleared { get; set; }

		/// <summary>
		/// 強調表示
		/// </summary>
		public bool Emphasis { get; set; }

		/// <summary>
		/// 強調時の文字色
		/// </summary>
		public Color EmphasisForeColor { get; set; }

		/// <summary>
		/// 通常時の文字色
		/// </summary>
		public Color NormalForeColor { get; set; }
		#endregion

		/// <summary>
		/// ClearTextWithCleared のとき文字を消します。
		/// </summary>
		public void Clear() {
			if (this.ClearTextWithCleared) {
				this.Text = "";
			}
		}
	}
}
