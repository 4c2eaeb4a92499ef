/*
 * Prepares shared state for each login-form test. The constructor reads the init file beside the
 * test binary into Globals, builds the accessor and resets the logged-in staff to none. It also
 * upserts staff 9001 with password pw9001 into both tables. A timer then polls open forms, records
 * each message box's text through a non-public field, and closes the box with the next queued
 * answer or OK. Globals and LoginUserData are static, so parallel test runs are disabled for the
 * assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonClassLib;
using CommonProcessLib.Types;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Login.Tests {
	/// <summary>
	/// Program と同じ手順で初期化ファイルとアクセッサを用意し、テスト用の社員 9001 を入れ、
	/// 表示されたメッセージボックスを記録して答えます。
	/// </summary>
	public abstract class FormTestBase : IDisposable {
		protected readonly List<string> Messages = new List<string>();
		private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
		private readonly HashSet<Form> answered = new HashSet<Form>();
		/// <summary>
		/// This is a Windows Forms timer, so it ticks only while a message loop runs, such as the
		/// modal loop inside MessageBox.Show.
		/// </summary>
		private readonly Timer timer = new Timer { Interval = 50 };
		protected LoginForm Form;

		protected FormTestBase() {
			Globals.InitParam = new CommonClassLib.Initialize.InitializingInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Globals.InitFileName));
			Globals.InitParam.Read();
			Globals.Accessor = new CommonClassLib.Accessor.Accessor(Globals.InitParam);
			LoginUserData.StaffData = new StaffDataType(null);

			Globals.Accessor.Db.PostgreSQL.Connect();
			try {
				// ON CONFLICT turns each insert into an upsert, so every run resets 9001 to the
				// same name and password.
				foreach (string sql in new[] {
					"INSERT INTO 社員マスター VALUES (@id, @name) ON CONFLICT (社員ID) DO UPDATE SET 氏名 = @name",
					"INSERT INTO 社員情報マスター VALUES (@id, @pw) ON CONFLICT (社員ID) DO UPDATE SET ログインパスワード = @pw" }) {
					using (NpgsqlCommand command = new NpgsqlCommand(sql, Globals.Accessor.Db.PostgreSQL.Connection)) {
						command.Parameters.AddWithValue("id", 9001);
						command.Parameters.AddWithValue("name", "試験 一郎");
						command.Parameters.AddWithValue("pw", "pw9001");
						command.ExecuteNonQuery();
					}
				}
			}
			finally {
				Globals.Accessor.Db.PostgreSQL.Disconnect();
			}

			this.timer.Tick += (sender, e) => {
				// answered.Add returns false for a box already handled, so a box still open at the
				// next tick is not recorded or answered twice.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && this.answered.Add(f)).ToList()) {
					this.Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
					// When the queue is empty, the box is answered with OK.
					box.DialogResult = this.answers.Count > 0 ? this.answers.Dequeue() : DialogResult.OK;
				}
			};
			this.timer.Start();
		}

		/// <summary>
		/// 次に出るメッセージボックスへの答え
		/// </summary>
		protected void Answer(params DialogResult[] results) {
			foreach (DialogResult result in results) {
				this.answers.Enqueue(result);
			}
		}

		protected LoginForm ShowForm() {
			this.Form = new LoginForm();
			this.Form.Show();
			return this.Form;
		}

		protected T Find<T>(string name) where T : Control {
			// Find searches nested children too, and [0] throws if no control has that name.
			return (T)this.Form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// コントロールの On～ を呼んでイベントを起こします (フォームの配線どおりに届く)。
		/// </summary>
		protected static void Raise(Control control, string method, EventArgs e) {
			// The lookup needs a parameter type that matches e's runtime type exactly, so a
			// KeyEventArgs selects OnKeyDown(KeyEventArgs).
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		public void Dispose() {
			if (this.Form != null && !this.Form.IsDisposed) {
				this.Form.Dispose();
			}
			this.timer.Dispose();
		}
	}
}
