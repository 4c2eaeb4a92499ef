/*
 * Loads the rows of a PostgreSQL table keyed by 社員ID into a list. Subclasses give the table name
 * and map each record to a row type. SelectByKey queries over the PostgreSQLAccessor's current
 * connection, so Connect must come before it and Disconnect after.
 */
using System.Collections.Generic;
using System.Data;
using CommonClassLib.Types.Db.Tables.PostgreSQL;
using Npgsql;

namespace CommonClassLib.Accessor.Db.Tables.PostgreSQL {
	/// <summary>
	/// 社員ID をキーとするテーブルのアクセッサ
	/// </summary>
	/// <typeparam name="T">1 行の型</typeparam>
	public abstract class TableAccessor<T> {
		#region Field

		/// <summary>
		/// 接続
		/// </summary>
		private PostgreSQLAccessor db;

		/// <summary>
		/// 読み込んだ行
		/// </summary>
		private List<T> data = new List<T>();
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="db">接続済みの PostgreSQL</param>
		protected TableAccessor(PostgreSQLAccessor db) {
			// The connection is read only when a query runs, so this may run before Connect.
			this.db = db;
		}

		/// <summary>
		/// テーブル名
		/// </summary>
		protected abstract string TableName { get; }

		/// <summary>
		/// 1 行を型に詰めます。
		/// </summary>
		protected abstract T ToData(IDataRecord record);

		/// <summary>
		/// 社員ID で行を読み込みます。
		/// </summary>
		/// <param name="社員ID">社員ID</param>
		/// <returns>読み込みが実行できたとき true</returns>
		public bool SelectByKey(int 社員ID) {
			// Clearing first makes getData hold only this call's rows; no match leaves it empty.
			this.data.Clear();
			using (NpgsqlCommand command = new NpgsqlCommand(string.Format("SELECT * FROM {0} WHERE 社員ID = @社員ID", this.TableName), this.db.Connection)) {
				command.Parameters.AddWithValue("社員ID", 社員ID);
				using (NpgsqlDataReader reader = command.ExecuteReader()) {
					while (reader.Read()) {
						this.data.Add(this.ToData(reader));
					}
				}
			}
			// Returns true whenever no exception escapes, even when zero rows matched.
			return true;
		}

		/// <summary>
		/// 読み込んだ行を返します。
		/// </summary>
		public List<T> getData() {
			// Returns the internal list itself, so a later SelectByKey changes what callers hold.
			return this.data;
		}
	}

	/// <summary>
	/// 社員マスター のアクセッサ
	/// </summary>
	public class 社員マスターTableAccessor : TableAccessor<社員マスターTableDataSetType> {
		public 社員マスターTableAccessor(PostgreSQLAccessor db) : base(db) { }

		protected override string TableName { get { return "社員マスター"; } }

		protected override 社員マスターTableDataSetType ToData(IDataRecord record) {
			// These casts throw if a column is NULL or of another type.
			return new 社員マスターTableDataSetType { 社員ID = (int)record["社員ID"], 氏名 = (string)record["氏名"] };
		}
	}

	/// <summary>
	/// 社員情報マスター のアクセッサ
	/// </summary>
	public class 社員情報マスターTableAccessor : TableAccessor<社員情報マスターTableDataSetType> {
		public 社員情報マスターTableAccessor(PostgreSQLAccessor db) : base(db) { }

		protected override string TableName { get { return "社員情報マスター"; } }

		protected override 社員情報マスターTableDataSetType ToData(IDataRecord record) {
			return new 社員情報マスターTableDataSetType { 社員ID = (int)record["社員ID"], ログインパスワード = (string)record["ログインパスワード"] };
		}
	}
}
