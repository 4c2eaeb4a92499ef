/*
 * Login window for the application. Load shows the staff name and ID passed in at startup, and in
 * one application mode it swaps the icon, colours and logo. Leaving the ID box looks up the staff
 * name. Pressing Enter in the password box checks the required boxes and compares the password
 * with the stored one. On a match it moves local files to the NAS path, starts Menu.exe with the
 * ID and closes. FormClosing reads LoginResult to decide whether to ask before exiting. Each
 * database lookup opens its own connection and closes it in finally, and every handler shows
 * exceptions in a message box.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CommonClassLib;
using CommonClassLib.Accessor.Db.Tables.PostgreSQL;
using CommonControlsLib.Controls;
using CommonProcessLib.Types;
using CommonClassLib.Types.Db.Tables.PostgreSQL;

namespace Login {
	public partial class LoginForm : Form {
		#region Field

		/// <summary>
		/// ログイン結果
		/// </summary>
		private bool LoginResult = false;
		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LoginForm() {
			InitializeComponent();
		}

		#endregion

		#region System Event

		/// <summary>
		/// フォームロードイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void LoginForm_Load(object sender, EventArgs e) {
			try {
				// スクロールバー生成
				this.AutoScroll = true;
				this.AutoScrollPosition = new Point(0, 0);

				// The title becomes the designer text followed by " [Rev n]", where n is
				// InitParam.VERSION.
				this.Text = string.Format("{0} [Rev {1}]", this.Text, CommonClassLib.Globals.InitParam.VERSION);

				// 画面階制御アイテム初期化
				grpAll.Clear();

				// ユーザデータがある場合はその表示
				if (LoginUserData.StaffData.Get社員() != null) {
					// Staff data is present only when Program received a staff ID on the command
					// line.
					lblName.Text = LoginUserData.StaffData.Get社員().氏名;
					txtId.SetValue(LoginUserData.getID());

					// 初期フォーカス
					txtPassword.Focus();
				}

				// Only in APP_MODE_CM are the designer's icon, colours and logo replaced; the
				// group box takes the form's colour so the two match.
				if (CommonClassLib.Globals.InitParam.Mode.AppMode.Equals(CommonProcessLib.CommonConstantClass.APP_MODE_CM)) {
					this.Icon = Properties.Resources.iconM;
					this.BackColor = CommonProcessLib.CommonConstantClass.CM_FORM_COLOR;
					grpAll.BackColor = this.BackColor;
					picLogo.Image = Properties.Resources.torvaTixLogo;
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				// Closing here still runs FormClosing, and because LoginResult is false the user
				// is asked to confirm.
				this.Close();
			}
		}

		/// <summary>
		/// フォームクローズイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void LoginForm_FormClosing(object sender, FormClosingEventArgs e) {
			try {
				//戻り値がないからExit~ではない。
				if (!LoginResult) {
					// Asking is skipped only after a successful login; the No default means
					// pressing Enter keeps the form open.
					string msg = "ログイン画面を終了しますか？";
					DialogResult result = MessageBox.Show(msg, Application.ProductName,
						MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
					if (result == DialogResult.No) {
						// Cancelling the close keeps the login window open.
						e.Cancel = true;
					}
					else {
						// ExitThread ends this thread's message loop, so Application.Run in
						// Program returns and the process ends.
						Application.ExitThread();
						base.Dispose();
					}
				}
				else {
					// After a successful login Menu.exe is already running, so the window ends
					// without asking.
					Application.ExitThread();
					base.Dispose();
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// ユーザID キーダウンイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void txtId_KeyDown(object sender, KeyEventArgs e) {
			try
			{
				if (e.KeyCode == Keys.Return) {
					this.txtPassword.Focus();
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// ユーザID フォーカス抜けイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void txtId_LostFocus(object sender, EventArgs e) {
			try {
				// The name is cleared first, so an empty or unknown ID leaves the label blank.
				this.lblName.Clear();

				// The database is queried only when the ID box is not empty.
				if (!CommonProcessLib.Check.Checker.DoCheck(txtId).IsNotInput()) {
					#region 社員 名称表示

					// 社員
					Globals.Accessor.Db.PostgreSQL.Connect();

					try {
						社員マスターTableAccessor aAccessor = new 社員マスターTableAccessor(Globals.Accessor.Db.PostgreSQL);

						// The designer limits the ID to four half-width digits, so the value fits
						// in an int.
						if (aAccessor.SelectByKey((int)this.txtId.Value)) {
							社員マスターTableDataSetType[] acolData = aAccessor.getData().ToArray();
							if (acolData.Length > 0) {
								// Only the first returned row supplies the name.
								this.lblName.Text = acolData[0].氏名;
							}
						}
					}
					catch (Exception ex) {
						throw ex;
					}
					finally {
						// Disconnect runs even when the query throws; the rethrown exception
						// reaches the outer catch and is shown there.
						Globals.Accessor.Db.PostgreSQL.Disconnect();
					}
					#endregion
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// パスワード キーダウンイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void txtPassword_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					#region 未入力チェック
					// Each CustomTextBox in the group that requires input is checked in turn. The
					// first empty one gets a message naming its Role and takes focus, and nothing
					// else happens.
					foreach (CustomTextBox aitem in this.grpAll.GetControls<CustomTextBox>()) {
						if (aitem.CheckOfNotInput && CommonProcessLib.Check.Checker.DoCheck(aitem).IsNotInput()) {
							CommonProcessLib.Check.Checker.ViewMessage(aitem.Role, CommonProcessLib.Check.Checker.MessageKinds.NotInput);
							aitem.Focus();
							return;
						}
					}
					#endregion

					Globals.Accessor.Db.PostgreSQL.Connect();

					try {
						社員情報マスターTableAccessor aAccessor = new 社員情報マスターTableAccessor(Globals.Accessor.Db.PostgreSQL);

						// When no row exists for the ID, the handler ends without a message and
						// the form stays open.
						if (aAccessor.SelectByKey((int)this.txtId.Value)) {
							社員情報マスターTableDataSetType[] acolData = aAccessor.getData().ToArray();
							if (acolData.Length > 0) {
								// The typed text must match the stored login password exactly.
								if (!this.txtPassword.Text.Equals(acolData[0].ログインパスワード)) {
									CommonProcessLib.Check.Checker.ViewMessage(txtPassword.Role, "パスワードが違います");
									this.txtPassword.Focus();
								}
								else {
									#region サーバー内ローカルファイルチェック
									// ファイルチェック開始
									string localPath = string.Format("{0}{1}", System.IO.Directory.GetCurrentDirectory(), CommonClassLib.CommonStaticClass.LOCAL_DIRECTORY_WORKOUT_PATH);
									// The local path is the current directory with
									// LOCAL_DIRECTORY_WORKOUT_PATH appended, with no separator
									// added. Start shows its own errors, so login goes on even if
									// moving files fails.
									Login.Check.ServerForLocalFileCheck checker = new Login.Check.ServerForLocalFileCheck(localPath, Globals.InitParam.NAS.WorkIndicationPath);
									checker.Start();
									#endregion

									// Menu.exe is found in the current working directory, and the
									// ID text is passed as its only argument.
									string path = System.IO.Directory.GetCurrentDirectory() + "\\Menu.exe";
									//Menu.exeのパス、および、そこに渡す引数を指定して起動
									System.Diagnostics.Process.Start(path, this.txtId.Text);

									// LoginResult is set before Close so that FormClosing exits
									// without asking.
									this.LoginResult = true;
									this.Close();
								}
							}
						}

					}
					catch (Exception ex) {
						throw ex;
					}
					finally {
						Globals.Accessor.Db.PostgreSQL.Disconnect();
					}

				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// 終了ボタンクリックイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void btnExit_Click(object sender, EventArgs e) {
			try {
				// Goes through FormClosing, which asks for confirmation.
				this.Close();
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}
		#endregion


	}
}
