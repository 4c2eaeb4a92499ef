using System.Drawing;

namespace CommonProcessLib {
	/// <summary>
	/// 業務共通の定数
	/// </summary>
	public static class CommonConstantClass {
		/// <summary>
		/// アプリケーションモード: CM
		/// </summary>
		public const string APP_MODE_CM = "CM";

		/// <summary>
		/// CM モードの画面背景色
		/// </summary>
		public static readonly Color CM_FORM_COLOR = Color.FromArgb(255, 224, 192);
	}
}
