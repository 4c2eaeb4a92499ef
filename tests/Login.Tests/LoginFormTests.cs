/*
 * Drives the login form through its named controls and the message boxes recorded by the base
 * class. The tests cover the start-up screen, exit confirmation, an init file missing a key, staff
 * lookup by ID and the CM-mode colour. They also cover not-input and wrong-password messages and
 * keystroke filtering. Further tests cover moving local work files to the NAS folder and starting
 * Menu.exe with the ID after a correct login. They rely on the 9001 row seeded by the base class
 * and use 9999 as an ID with no row.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommonClassLib;
using CommonControlsLib.Controls;
using CommonProcessLib;
using CommonProcessLib.Process;
using CommonProcessLib.Types;
using Xunit;

namespace Login.Tests {
	public class LoginFormTests : FormTestBase {
		#region 起動・終了

		[Fact]
		public void Start_ReadsInitFileAndShowsBlankScreenWithLogo() {
			ShowForm();
			// The version part of the title must match VERSION in the init file the base class
			// read.
			Assert.Equal("ログイン画面 [Rev 1.0.0]", Form.Text);
			Assert.Equal("", Find<CustomLabel>("lblName").Text);
			Assert.NotNull(Find<CustomPictureBox>("picLogo").Image);
		}

		[Fact]
		public void Exit_AsksAndNoKeepsTheScreenYesCloses() {
			ShowForm();
			// No is queued before the click, so the confirmation returns No and the form stays
			// shown. Yes is queued for any confirmation that Close raises.
			Answer(DialogResult.No);
			Find<Button>("btnExit").PerformClick();
			Assert.Equal(new[] { "ログイン画面を終了しますか？" }, Messages);
			Assert.True(Form.Visible);

			Answer(DialogResult.Yes);
			Form.Close();
			Assert.True(Form.IsDisposed);
		}

		[Fact]
		public void InitFileWithoutKey_IsRefusedNamingTheKey() {
			string path = Path.Combine(NewFolder(), Globals.InitFileName);
			// Only [Common] is present, so Read gets VERSION and then throws at the first missing
			// key, Mode.AppMode.
			File.WriteAllText(path, "[Common]\nVERSION=1.0.0\n; [Mode] がない\n");
			Exception ex = Assert.Throws<InvalidDataException>(() => new CommonClassLib.Initialize.InitializingInfo(path).Read());
			Assert.Contains("Mode.AppMode", ex.Message);
		}

		[Fact]
		public void StartWithId_FillsNameAndIdAndFocusesPassword() {
			// 9999 has no row, so Get社員 is null. StaffData is set before ShowForm so that the form
			// starts with that staff filled in.
			Assert.Null(StaffInfo.GetData(9999).Get社員());
			LoginUserData.StaffData = StaffInfo.GetData(9001);
			ShowForm();
			Assert.Equal("試験 一郎", Find<CustomLabel>("lblName").Text);
			Assert.Equal("9001", Find<CustomTextBox>("txtId").Text);
			Assert.Same(Find<CustomTextBox>("txtPassword"), Form.ActiveControl);
		}

		[Fact]
		public void CmMode_ChangesBackColour() {
			// InitParam is rebuilt in every test constructor, so this mode change does not carry
			// into other tests.
			Globals.InitParam.Mode.AppMode = CommonConstantClass.APP_MODE_CM;
			ShowForm();
			Assert.Equal(CommonConstantClass.CM_FORM_COLOR, Form.BackColor);
		}
		#endregion

		#region 氏名表示・ログイン

		[Fact]
		public void LeavingId_ShowsNameOfThatStaffAndBlankForUnknown() {
			ShowForm();
			CustomTextBox txtId = Find<CustomTextBox>("txtId");
			// OnLostFocus trims " 9001 " to "9001" before the name lookup.
			txtId.Text = " 9001 ";
			Raise(txtId, "OnLostFocus", EventArgs.Empty);
			Assert.Equal("9001", txtId.Text);
			Assert.Equal("試験 一郎", Find<CustomLabel>("lblName").Text);

			txtId.Text = "9999";
			Raise(txtId, "OnLostFocus", EventArgs.Empty);
			Assert.Equal("", Find<CustomLabel>("lblName").Text);
		}

		[Fact]
		public void EnterWithEmptyBox_ShowsNotInputForThatBoxAndFocusesIt() {
			ShowForm();
			CustomTextBox txtId = Find<CustomTextBox>("txtId"), txtPassword = Find<CustomTextBox>("txtPassword");
			txtPassword.Text = "pw9001";
			txtPassword.Focus();
			// With the ID box empty, the message uses Checker's "item：message" format for the ID,
			// and focus moves to that box.
			Raise(txtPassword, "OnKeyDown", new KeyEventArgs(Keys.Return));
			Assert.Equal(new[] { "ユーザID：入力されていません" }, Messages);
			Assert.Same(txtId, Form.ActiveControl);

			txtId.Text = "9001";
			// A password of spaces only counts as not entered, because the check trims the text
			// before testing its length.
			txtPassword.Text = "  ";
			Raise(txtPassword, "OnKeyDown", new KeyEventArgs(Keys.Return));
			Assert.Equal("パスワード：入力されていません", Messages[1]);
			Assert.False(Form.IsDisposed);
		}

		[Fact]
		public void EnterWithWrongPassword_Refuses() {
			ShowForm();
			Find<CustomTextBox>("txtId").Text = "9001";
			// pw9002 differs from the seeded pw9001.
			Find<CustomTextBox>("txtPassword").Text = "pw9002";
			Raise(Find<CustomTextBox>("txtPassword"), "OnKeyDown", new KeyEventArgs(Keys.Return));
			Assert.Equal(new[] { "パスワード：パスワードが違います" }, Messages);
			Assert.False(Form.IsDisposed);
		}

		[Fact]
		public void TextBoxes_RefuseCharactersOutsideTheirKind() {
			ShowForm();
			Func<string, char, bool> refused = (name, c) => {
				KeyPressEventArgs e = new KeyPressEventArgs(c);
				Raise(Find<CustomTextBox>(name), "OnKeyPress", e);
				return e.Handled;
			};
			// The ID box accepts only '0' to '9'. The password box accepts '!' to '~', so 'あ' and
			// space are refused. Control characters such as backspace always pass.
			Assert.False(refused("txtId", '7'));
			Assert.True(refused("txtId", 'a'));
			Assert.False(refused("txtPassword", '#'));
			Assert.True(refused("txtPassword", 'あ'));
			Assert.True(refused("txtPassword", ' '));
			Assert.False(refused("txtPassword", '\b'));
		}
		#endregion

		#region ログイン後: NAS へ移動・Menu 起動

		[Fact]
		public void RightPassword_MovesLocalFilesToNasAndStartsMenuWithId() {
			// WorkOut and NAS/WorkIndication are built under a new folder that is made current, so
			// relative paths resolve inside it.
			string dir = NewFolder(), current = Directory.GetCurrentDirectory();
			Directory.CreateDirectory(Path.Combine(dir, "WorkOut"));
			Directory.CreateDirectory(Path.Combine(dir, "NAS", "WorkIndication"));
			File.WriteAllText(Path.Combine(dir, "WorkOut", "a.txt"), "a");
			// Menu.exe の代わり: 受け取った引数をファイルに書くスクリプト
			File.WriteAllText(Path.Combine(dir, "Menu.exe"), "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/menu-args.txt\"\n");
			// chmod makes the script executable, so the form can start it as Menu.exe.
			Process.Start("chmod", "+x " + Path.Combine(dir, "Menu.exe")).WaitForExit();
			try {
				Directory.SetCurrentDirectory(dir);
				ShowForm();
				Find<CustomTextBox>("txtId").Text = "9001";
				Find<CustomTextBox>("txtPassword").Text = "pw9001";
				Raise(Find<CustomTextBox>("txtPassword"), "OnKeyDown", new KeyEventArgs(Keys.Return));
			}
			finally {
				// The current directory is restored even on failure, so later tests are not
				// affected.
				Directory.SetCurrentDirectory(current);
			}
			Assert.Empty(Messages);
			Assert.True(Form.IsDisposed);
			Assert.Equal("a", File.ReadAllText(Path.Combine(dir, "NAS", "WorkIndication", "a.txt")));
			Assert.False(File.Exists(Path.Combine(dir, "WorkOut", "a.txt")));
			string args = Path.Combine(dir, "menu-args.txt");
			// Menu runs as a separate process, so the test polls up to 100 × 100 ms, which is 10
			// s, for its argument file.
			for (int i = 0; i < 100 && !File.Exists(args); i++) {
				Thread.Sleep(100);
			}
			Assert.Equal("9001", File.ReadAllText(args).Trim());
		}

		[Fact]
		public void NameClash_YesMovesOverNasCopy_NoThenYesDeletesLocal() {
			string local = NewFolder(), nas = NewFolder();
			File.WriteAllText(Path.Combine(local, "b.txt"), "local");
			File.WriteAllText(Path.Combine(nas, "b.txt"), "nas");
			// First run: the clash over b.txt is answered Yes, so the local copy replaces the NAS
			// copy and the local file is removed.
			Answer(DialogResult.Yes);
			new Check.ServerForLocalFileCheck(local, nas).Start();
			Assert.Equal("local", File.ReadAllText(Path.Combine(nas, "b.txt")));
			Assert.False(File.Exists(Path.Combine(local, "b.txt")));

			File.WriteAllText(Path.Combine(local, "b.txt"), "local2");
			// Second run: No keeps the NAS copy, and Yes answers the follow-up deletion question.
			// Messages[2] is the third box overall, after one box in the first run and two in this
			// one.
			Answer(DialogResult.No, DialogResult.Yes);
			new Check.ServerForLocalFileCheck(local, nas).Start();
			Assert.Equal(3, Messages.Count);
			Assert.Equal("b.txt をローカルマシンより削除しますか？", Messages[2]);
			Assert.Equal("local", File.ReadAllText(Path.Combine(nas, "b.txt")));
			Assert.False(File.Exists(Path.Combine(local, "b.txt")));
		}

		private static string NewFolder() {
			// The "N" format gives a unique 32-hex-digit name, so every call gets a fresh, empty
			// folder.
			string dir = Path.Combine(Path.GetTempPath(), "login-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}
		#endregion
	}
}
