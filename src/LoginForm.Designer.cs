using CommonControlsLib.Controls;
namespace Login {
	partial class LoginForm {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
			this.grpAll = new CommonControlsLib.Controls.CustomGroupBox();
			this.btnExit = new System.Windows.Forms.Button();
			this.txtPassword = new CommonControlsLib.Controls.CustomTextBox();
			this.txtId = new CommonControlsLib.Controls.CustomTextBoxForNumberOnly();
			this.lblPassword = new CommonControlsLib.Controls.CustomLabel();
			this.lblId = new CommonControlsLib.Controls.CustomLabel();
			this.lblName = new CommonControlsLib.Controls.CustomLabel();
			this.picLogo = new CommonControlsLib.Controls.CustomPictureBox();
			this.grpAll.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// grpAll
			// 
			this.grpAll.BackColor = System.Drawing.Color.LightBlue;
			this.grpAll.Controls.Add(this.btnExit);
			this.grpAll.Controls.Add(this.txtPassword);
			this.grpAll.Controls.Add(this.txtId);
			this.grpAll.Controls.Add(this.lblPassword);
			this.grpAll.Controls.Add(this.lblId);
			this.grpAll.Controls.Add(this.lblName);
			this.grpAll.Controls.Add(this.picLogo);
			this.grpAll.Location = new System.Drawing.Point(2, -1);
			this.grpAll.Name = "grpAll";
			this.grpAll.Size = new System.Drawing.Size(395, 329);
			this.grpAll.TabIndex = 1;
			this.grpAll.TabStop = false;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(143, 269);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(109, 33);
			this.btnExit.TabIndex = 7;
			this.btnExit.Text = "終了";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// txtPassword
			// 
			this.txtPassword.BackColor = System.Drawing.Color.White;
			this.txtPassword.CheckOfNotInput = true;
			this.txtPassword.DisabledBackColor = System.Drawing.Color.White;
			this.txtPassword.EnabledBackColor = System.Drawing.Color.White;
			this.txtPassword.ForeColor = System.Drawing.Color.Black;
			this.txtPassword.Location = new System.Drawing.Point(122, 206);
			this.txtPassword.MaxLength = 10;
			this.txtPassword.MaxLengthKind = CommonControlsLib.Controls.CustomTextBox.MaxLengthKinds.半角英数記号混在;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '●';
			this.txtPassword.Role = "パスワード";
			this.txtPassword.Size = new System.Drawing.Size(240, 19);
			this.txtPassword.TabIndex = 6;
			this.txtPassword.TrimSupport = CommonControlsLib.Controls.CustomTextBox.TrimSupportKinds.前後トリム;
			this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
			// 
			// txtId
			// 
			this.txtId.BackColor = System.Drawing.Color.White;
			this.txtId.CheckOfNotInput = true;
			this.txtId.CommaValueSupport = false;
			this.txtId.DisabledBackColor = System.Drawing.Color.White;
			this.txtId.EnabledBackColor = System.Drawing.Color.White;
			this.txtId.FloatOffset = ((short)(0));
			this.txtId.ForeColor = System.Drawing.Color.Black;
			this.txtId.FractionProcessingKind = CommonControlsLib.Controls.IFractionProcessingKind.FractionProcessingKind.端数処理無し;
			this.txtId.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtId.IntegerOffset = ((short)(4));
			this.txtId.Location = new System.Drawing.Point(122, 172);
			this.txtId.MaxLength = 4;
			this.txtId.MaxLengthKind = CommonControlsLib.Controls.CustomTextBox.MaxLengthKinds.半角数字;
			this.txtId.MinusValueSupport = false;
			this.txtId.Name = "txtId";
			this.txtId.Role = "ユーザID";
			this.txtId.Size = new System.Drawing.Size(240, 19);
			this.txtId.TabIndex = 5;
			this.txtId.TrimSupport = CommonControlsLib.Controls.CustomTextBox.TrimSupportKinds.Trim;
			this.txtId.Value = ((double?)(null));
			this.txtId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtId_KeyDown);
			this.txtId.LostFocus += new System.EventHandler(this.txtId_LostFocus);
			// 
			// lblPassword
			// 
			this.lblPassword.ClearTextWithCleared = false;
			this.lblPassword.Emphasis = false;
			this.lblPassword.EmphasisForeColor = System.Drawing.Color.Black;
			this.lblPassword.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPassword.Location = new System.Drawing.Point(29, 203);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.NormalForeColor = System.Drawing.Color.Black;
			this.lblPassword.Size = new System.Drawing.Size(84, 22);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "パスワード";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblId
			// 
			this.lblId.ClearTextWithCleared = false;
			this.lblId.Emphasis = false;
			this.lblId.EmphasisForeColor = System.Drawing.Color.Black;
			this.lblId.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblId.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblId.Location = new System.Drawing.Point(29, 172);
			this.lblId.Name = "lblId";
			this.lblId.NormalForeColor = System.Drawing.Color.Black;
			this.lblId.Size = new System.Drawing.Size(84, 22);
			this.lblId.TabIndex = 3;
			this.lblId.Text = "ユーザID";
			this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblName
			// 
			this.lblName.ClearTextWithCleared = true;
			this.lblName.Emphasis = false;
			this.lblName.EmphasisForeColor = System.Drawing.Color.Black;
			this.lblName.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblName.Location = new System.Drawing.Point(40, 105);
			this.lblName.Name = "lblName";
			this.lblName.NormalForeColor = System.Drawing.Color.Black;
			this.lblName.Size = new System.Drawing.Size(314, 34);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "WWWWWWWWWWWWWWWWWWWWWWWWWWWWWW";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picLogo
			// 
			this.picLogo.ClearImageWithCleared = false;
			this.picLogo.Image = global::Login.Properties.Resources.selroVoLogo;
			this.picLogo.InitialImage = null;
			this.picLogo.Location = new System.Drawing.Point(240, 11);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(149, 55);
			this.picLogo.TabIndex = 1;
			this.picLogo.TabStop = false;
			// 
			// LoginForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(399, 333);
			this.Controls.Add(this.grpAll);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "LoginForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ログイン画面";
			this.Load += new System.EventHandler(this.LoginForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
			this.grpAll.ResumeLayout(false);
			this.grpAll.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private CustomGroupBox grpAll;
		private CustomPictureBox picLogo;
		private CustomLabel lblId;
		private CustomLabel lblName;
		private System.Windows.Forms.Button btnExit;
		private CustomTextBox txtPassword;
		private CustomTextBoxForNumberOnly txtId;
		private CustomLabel lblPassword;
	}
}
