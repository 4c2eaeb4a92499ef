using CommonClassLib.Types.Db.Tables.PostgreSQL;

namespace CommonProcessLib.Types {
	/// <summary>
	/// ログイン中のユーザ
	/// </summary>
	public static class LoginUserData {
		/// <summary>
		/// 社員データ (社員がいないとき空)
		/// </summary>
		public static StaffDataType StaffData { get; set; } = new StaffDataType(null);

		/// <summary>
		/// 社員ID を返します。
		/// </summary>
		public static int getID() {
			return StaffData.Get社員().社員ID;
		}
	}

	/// <summary>
	/// 社員データ
	/// </summary>
	public class StaffDataType {
		/// <summary>
		/// 社員マスター の行
		/// </summary>
		private 社員マスターTableDataSetType 社員;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="社員">社員マスター の行 (いないとき null)</param>
		public StaffDataType(社員マスターTableDataSetType 社員) {
			this.社員 = 社員;
		}

		/// <summary>
		/// 社員マスター の行を返します (いないとき null)。
		/// </summary>
		public 社員マスターTableDataSetType Get社員() {
			return this.社員;
		}
	}
}
