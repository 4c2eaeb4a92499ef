using CommonClassLib.Accessor.Db;
using CommonClassLib.Initialize;

namespace CommonClassLib.Accessor {
	/// <summary>
	/// 外部資源へのアクセッサ
	/// </summary>
	public class Accessor {
		/// <summary>
		/// データベース
		/// </summary>
		public DbAccessor Db { get; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="initParam">初期化ファイルの内容</param>
		public Accessor(InitializingInfo initParam) {
			this.Db = new DbAccessor(initParam);
		}
	}
}
