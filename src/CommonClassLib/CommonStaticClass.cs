namespace CommonClassLib {
	/// <summary>
	/// 共通の定数
	/// </summary>
	public static class CommonStaticClass {
		/// <summary>
		/// ローカルの作業指示書フォルダ (カレントフォルダに続けるパス)
		/// </summary>
		public const string LOCAL_DIRECTORY_WORKOUT_PATH = "\\WorkOut";
	}
}
