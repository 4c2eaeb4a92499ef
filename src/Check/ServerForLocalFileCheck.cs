/*
 * Moves every file found directly in a local directory into a server directory. When a file with
 * the same name is already on the server, the user is asked what to do. Start runs the check and
 * shows any exception in an error box, so the caller never sees a failure. For each local file the
 * server directory is listed again and names are compared. A match leads to a Yes/No choice; a
 * file with no match is moved without asking. A move is an overwriting copy followed by deletion
 * of the source.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Login.Check {
	class ServerForLocalFileCheck {
		private string localDirectoryPath;
		private string serverDirectory;

		public ServerForLocalFileCheck(string localDirectory, string serverDirectory) {
			this.localDirectoryPath = localDirectory;
			this.serverDirectory = serverDirectory;
		}

		public void Start() {
			try {
				this.CheckFileForLocalFile(this.localDirectoryPath, this.serverDirectory);
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// ローカルにあるファイルとサーバーにあるファイルの整合性を確認します。
		/// </summary>
		private void CheckFileForLocalFile(string localPath, string serverPath) {
			try {
				string[] localFilePathes = null;

				// A missing local directory means there is nothing to move, so the check ends
				// quietly.
				if (!System.IO.Directory.Exists(localPath)) {
					return;
				}

				localFilePathes = System.IO.Directory.GetFiles(localPath);

				#region ローカルにあるファイルがサーバーにあるかチェック
				foreach (string filePath in localFilePathes) {
					string localFileName = System.IO.Path.GetFileName(filePath);

					bool isExistFnameForServer = false;
					string[] serverFilePathes = null;

					if (System.IO.Directory.Exists(this.serverDirectory)) {
						// The listing is re-read for every local file, so files moved in earlier
						// iterations count as present on the server.
						serverFilePathes = System.IO.Directory.GetFiles(this.serverDirectory);
					}
					else {
						// A missing server directory ends the whole pass, and every remaining
						// local file stays where it is.
						return;
					}

					foreach (string serverfilePath in serverFilePathes) {
						string serverFName = System.IO.Path.GetFileName(serverfilePath);

						// string.Equals compares ordinally and with case, so "A.txt" and "a.txt"
						// do not count as the same file.
						if (serverFName.Equals(localFileName)) {
							isExistFnameForServer = true;

							string msg = string.Format("{0} と同じファイルが NAS に存在しますが、" + Environment.NewLine +
								"{0} を NAS へ移動しますか？", localFileName);  
							
							DialogResult dialogRes = ShowMessageBox(msg);
							if (dialogRes == DialogResult.Yes) {
								CutANDPaste(filePath, serverfilePath);
							}
							//キャンセル
							else if (dialogRes == DialogResult.No) {

								// Reached when the user declines to overwrite; a second No leaves
								// the local file untouched.
								string msg2 = string.Format("{0} をローカルマシンより削除しますか？", localFileName);
								DialogResult dialogRes2 = ShowMessageBox(msg2);

								if (dialogRes2 == DialogResult.Yes) {
									File.Delete(filePath);
								}
							}
							// Only the first matching server file is handled, which also stops
							// isExistFnameForServer from being set again.
							break;
						}
					}

					// ローカルファイルのサーバー存在チェック
					if (!isExistFnameForServer) {
						string filename;
						string pathSaveDest;

						filename = System.IO.Path.GetFileName(filePath);
						// The destination is the server directory, a backslash, then the bare file
						// name.
						pathSaveDest = string.Format("{0}\\{1}", serverDirectory, filename);
						CutANDPaste(filePath, pathSaveDest);
					}
				}
				#endregion

			}
			catch (Exception ex) {
				throw ex;
			}
		}

		private DialogResult ShowMessageBox(string msg) {
			try {
				DialogResult dialogRes = MessageBox.Show(msg, System.Windows.Forms.Application.ProductName,
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				return dialogRes;
			}
			catch (Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// ローカルの作業指示書をサーバーに保存します。
		/// </summary>
		/// <param name="originFilePath">コピー元</param>
		/// <param name="destinationFilePath">コピー先</param>
		private void CutANDPaste(string originFilePath, string destinationFilePath) {
			try {
				// The copy comes before the delete, so if the copy throws, the source file is
				// still there.
				File.Copy(originFilePath, destinationFilePath, true);
				File.Delete(originFilePath);
			}
			catch (Exception ex) {
				throw ex;
			}
		}
	}
}
