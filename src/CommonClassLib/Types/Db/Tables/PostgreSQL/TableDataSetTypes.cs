namespace CommonClassLib.Types.Db.Tables.PostgreSQL {
	/// <summary>
	/// 社員マスター の 1 行
	/// </summary>
	public class 社員マスターTableDataSetType {
		public int 社員ID { get; set; }
		public string 氏名 { get; set; }
	}

	/// <summary>
	/// 社員情報マスター の 1 行
	/// </summary>
	public class 社員情報マスターTableDataSetType {
		public int 社員ID { get; set; }
		public string ログインパスワード { get; set; }
	}
}
