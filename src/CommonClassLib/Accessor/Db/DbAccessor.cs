using CommonClassLib.Initialize;
using Npgsql;

namespace CommonClassLib.Accessor.Db {
	/// <summary>
	/// データベースへのアクセッサ
	/// </summary>
	public class DbAccessor {
		/// <summary>
		/// PostgreSQL
		/// </summary>
		public PostgreSQLAccessor PostgreSQL { get; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="initParam">初期化ファイルの内容</param>
		public DbAccessor(InitializingInfo initParam) {
			this.PostgreSQL = new PostgreSQLAccessor(initParam.PostgreSQL);
		}
	}

	/// <summary>
	/// PostgreSQL への接続
	/// </summary>
	public class PostgreSQLAccessor {
		#region Field

		/// <summary>
		/// 接続文字列
		/// </summary>
		private string connectionString;
		#endregion

		#region Property

		/// <summary>
		/// 接続 (Connect から Disconnect まで)
		/// </summary>
		public NpgsqlConnection Connection { get; private set; }
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="info">接続設定</param>
		public PostgreSQLAccessor(InitializingInfo.PostgreSQLInfo info) {
			this.connectionString = new NpgsqlConnectionStringBuilder {
				Host = info.Host,
				Port = info.Port,
				Database = info.Database,
				Username = info.User,
				Password = info.Password
			}.ConnectionString;
		}

		/// <summary>
		/// 接続します。
		/// </summary>
		public void Connect() {
			this.Connection = new NpgsqlConnection(this.connectionString);
			this.Connection.Open();
		}

		/// <summary>
		/// 切断します。
		/// </summary>
		public void Disconnect() {
			if (this.Connection != null) {
				this.Connection.Dispose();
				this.Connection = null;
			}
		}
	}
}
