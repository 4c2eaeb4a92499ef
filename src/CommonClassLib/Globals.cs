namespace CommonClassLib {
	/// <summary>
	/// アプリケーション全体で共有する値
	/// </summary>
	public static class Globals {
		/// <summary>
		/// 初期化ファイル名 (実行ファイルと同じフォルダ)
		/// </summary>
		public const string InitFileName = "Initialize.ini";

		/// <summary>
		/// 初期化ファイルの内容
		/// </summary>
		public static Initialize.InitializingInfo InitParam { get; set; }

		/// <summary>
		/// アクセッサ
		/// </summary>
		public static Accessor.Accessor Accessor { get; set; }
	}
}
