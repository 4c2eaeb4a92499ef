/*
 * Loads settings from an INI-format file into typed section objects. The constructor only stores
 * the path, so nothing is read until Read is called. Read first flattens every key=value line into
 * a case-insensitive "Section.Key" dictionary. It then pulls the eight required keys through a
 * helper that throws InvalidDataException naming the missing key and the file. Mode, NAS and
 * PostgreSQL are created once and filled in place, so references taken before Read see the values
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CommonClassLib.Initialize {
	/// <summary>
	/// 初期化ファイル (INI 形式) の内容
	/// </summary>
	public class InitializingInfo {
		#region Field

		/// <summary>
		/// 初期化ファイルのフルパス
		/// </summary>
		private string filePath;
		#endregion

		#region Property

		/// <summary>
		/// バージョン ([Common] VERSION)
		/// </summary>
		public string VERSION { get; set; }

		/// <summary>
		/// 動作モード ([Mode])
		/// </summary>
		public ModeInfo Mode { get; } = new ModeInfo();

		/// <summary>
		/// NAS ([NAS])
		/// </summary>
		public NASInfo NAS { get; } = new NASInfo();

		/// <summary>
		/// PostgreSQL 接続設定 ([PostgreSQL])
		/// </summary>
		public PostgreSQLInfo PostgreSQL { get; } = new PostgreSQLInfo();
		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="filePath">初期化ファイルのフルパス</param>
		public InitializingInfo(string filePath) {
			this.filePath = filePath;
		}
		#endregion

		#region Method

		/// <summary>
		/// 初期化ファイルを読み込みます。
		/// </summary>
		public void Read() {
			Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			// Keys that appear before any section header get an empty section, so "A=1" is stored
			// as ".A".
			string section = "";

			foreach (string rawLine in File.ReadAllLines(this.filePath)) {
				string line = rawLine.Trim();
				// Lines starting with ";" are comments.
				if (line.Length == 0 || line.StartsWith(";")) {
					continue;
				}
				if (line.StartsWith("[") && line.EndsWith("]")) {
					// Spaces inside the brackets are trimmed, so "[ PostgreSQL ]" becomes section
					// "PostgreSQL".
					section = line.Substring(1, line.Length - 2).Trim();
					continue;
				}
				int pos = line.IndexOf('=');
				// pos > 0 skips lines with no '=' and lines with an empty key. The split is at the
				// first '=', so "Password=a=b" gives "a=b". A repeated key in the same section
				// keeps its last value.
				if (pos > 0) {
					values[section + "." + line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
				}
			}

			Func<string, string> get = key => {
				string value;
				if (!values.TryGetValue(key, out value)) {
					throw new InvalidDataException(string.Format("初期化ファイルに {0} がありません。({1})", key, this.filePath));
				}
				return value;
			};

			this.VERSION = get("Common.VERSION");
			this.Mode.AppMode = get("Mode.AppMode");
			this.NAS.WorkIndicationPath = get("NAS.WorkIndicationPath");
			this.PostgreSQL.Host = get("PostgreSQL.Host");
			// A non-numeric port throws FormatException from int.Parse, not InvalidDataException.
			this.PostgreSQL.Port = int.Parse(get("PostgreSQL.Port"));
			this.PostgreSQL.Database = get("PostgreSQL.Database");
			this.PostgreSQL.User = get("PostgreSQL.User");
			this.PostgreSQL.Password = get("PostgreSQL.Password");
		}
		#endregion

		#region Class

		/// <summary>
		/// 動作モード
		/// </summary>
		public class ModeInfo {
			/// <summary>
			/// アプリケーションモード
			/// </summary>
			public string AppMode { get; set; }
		}

		/// <summary>
		/// NAS
		/// </summary>
		public class NASInfo {
			/// <summary>
			/// 作業指示書の保存先フォルダ
			/// </summary>
			public string WorkIndicationPath { get; set; }
		}

		/// <summary>
		/// PostgreSQL 接続設定
		/// </summary>
		public class PostgreSQLInfo {
			public string Host { get; set; }
			public int Port { get; set; }
			public string Database { get; set; }
			public string User { get; set; }
			public string Password { get; set; }
		}
		#endregion
	}
}
