using System.Linq;
using CommonClassLib;
using CommonClassLib.Accessor.Db.Tables.PostgreSQL;
using CommonProcessLib.Types;

namespace CommonProcessLib.Process {
	/// <summary>
	/// 社員情報の取得
	/// </summary>
	public static class StaffInfo {
		/// <summary>
		/// 社員マスター から社員を読み込みます。
		/// </summary>
		/// <param name="id">社員ID</param>
		/// <returns>社員データ (いないとき Get社員() が null)</returns>
		public static StaffDataType GetData(int id) {
			Globals.Accessor.Db.PostgreSQL.Connect();
			try {
				社員マスターTableAccessor aAccessor = new 社員マスターTableAccessor(Globals.Accessor.Db.PostgreSQL);
				aAccessor.SelectByKey(id);
				return new StaffDataType(aAccessor.getData().FirstOrDefault());
			}
			finally {
				Globals.Accessor.Db.PostgreSQL.Disconnect();
			}
		}
	}
}
