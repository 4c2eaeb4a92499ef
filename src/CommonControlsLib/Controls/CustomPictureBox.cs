using System.Windows.Forms;

namespace CommonControlsLib.Controls {
	/// <summary>
	/// クリア対応のピクチャボックス
	/// </summary>
	public class CustomPictureBox : PictureBox {
		/// <summary>
		/// クリア時に画像を消すか
		/// </summary>
		public bool ClearImageWithCleared { get; set; }

		/// <summary>
		/// ClearImageWithCleared のとき画像を消します。
		/// </summary>
		public void Clear() {
			if (this.ClearImageWithCleared) {
				this.Image = null;
			}
		}
	}
}
