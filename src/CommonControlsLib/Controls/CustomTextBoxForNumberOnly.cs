using System.Globalization;

namespace CommonControlsLib.Controls {
	/// <summary>
	/// 端数処理の種類
	/// </summary>
	public interface IFractionProcessingKind {
		/// <summary>
		/// 端数処理の種類
		/// </summary>
		public enum FractionProcessingKind {
			端数処理無し
		}
	}

	/// <summary>
	/// 数値専用のテキストボックス
	/// </summary>
	public class CustomTextBoxForNumberOnly : CustomTextBox {
		#region Property

		/// <summary>
		/// カンマ区切り表示
		/// </summary>
		public bool CommaValueSupport { get; set; }

		/// <summary>
		/// 小数部の桁数
		/// </summary>
		public short FloatOffset { get; set; }

		/// <summary>
		/// 整数部の桁数
		/// </summary>
		public short IntegerOffset { get; set; }

		/// <summary>
		/// 端数処理
		/// </summary>
		public IFractionProcessingKind.FractionProcessingKind FractionProcessingKind { get; set; }

		/// <summary>
		/// マイナス値の入力
		/// </summary>
		public bool MinusValueSupport { get; set; }

		/// <summary>
		/// 入力された数値 (未入力のとき null)
		/// </summary>
		public double? Value {
			get {
				string text = this.Text.Trim();
				return text.Length == 0 ? (double?)null : double.Parse(text, CultureInfo.InvariantCulture);
			}
			set {
				this.SetValue(value);
			}
		}
		#endregion

		#region Method

		/// <summary>
		/// 数値を表示します。
		/// </summary>
		/// <param name="value">数値 (null のとき空)</param>
		public void SetValue(double? value) {
			this.Text = value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : "";
		}
		#endregion
	}
}
