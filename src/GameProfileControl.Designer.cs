partial class GameProfileControl {
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.CheckBox chkEnabled;
	private Sumo.Framework.Dialogs.FileSystemControl fscFile;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Label lblGame;
	private System.Windows.Forms.Label lblPath;
	private System.Windows.Forms.TabControl tabLists;
	private System.Windows.Forms.TabPage tabWhiteList;
	private System.Windows.Forms.TextBox txtWhitelist;
	private System.Windows.Forms.TabPage tabBlacklist;
	private System.Windows.Forms.TextBox txtBlacklist;
	private System.Windows.Forms.Button btnPopulate;
	private System.Windows.Forms.TabPage tabProcess;
	private System.Windows.Forms.TabPage tabPopulate;
	private System.Windows.Forms.TextBox txtProcess;
	private System.Windows.Forms.TextBox txtIgnore;
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing) {
	  if (disposing && (components != null)) {
	    components.Dispose();
	  }
	  base.Dispose(disposing);
	}

	#region Component Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
	  this.chkEnabled = new System.Windows.Forms.CheckBox();
	  this.btnCancel = new System.Windows.Forms.Button();
	  this.btnOk = new System.Windows.Forms.Button();
	  this.lblGame = new System.Windows.Forms.Label();
	  this.lblPath = new System.Windows.Forms.Label();
	  this.tabLists = new System.Windows.Forms.TabControl();
	  this.tabWhiteList = new System.Windows.Forms.TabPage();
	  this.txtWhitelist = new System.Windows.Forms.TextBox();
	  this.tabBlacklist = new System.Windows.Forms.TabPage();
	  this.txtBlacklist = new System.Windows.Forms.TextBox();
	  this.tabPopulate = new System.Windows.Forms.TabPage();
	  this.txtIgnore = new System.Windows.Forms.TextBox();
	  this.tabProcess = new System.Windows.Forms.TabPage();
	  this.txtProcess = new System.Windows.Forms.TextBox();
	  this.btnPopulate = new System.Windows.Forms.Button();
	  this.fscFile = new Sumo.Framework.Dialogs.FileSystemControl();
	  this.tabLists.SuspendLayout();
	  this.tabWhiteList.SuspendLayout();
	  this.tabBlacklist.SuspendLayout();
	  this.tabPopulate.SuspendLayout();
	  this.tabProcess.SuspendLayout();
	  this.SuspendLayout();
	  // 
	  // chkEnabled
	  // 
	  this.chkEnabled.AutoSize = true;
	  this.chkEnabled.ForeColor = System.Drawing.Color.White;
	  this.chkEnabled.Location = new System.Drawing.Point(13, 40);
	  this.chkEnabled.Name = "chkEnabled";
	  this.chkEnabled.Size = new System.Drawing.Size(175, 21);
	  this.chkEnabled.TabIndex = 0;
	  this.chkEnabled.Text = "Game Sensitive Profile";
	  this.chkEnabled.UseVisualStyleBackColor = true;
	  // 
	  // btnCancel
	  // 
	  this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
	  this.btnCancel.AutoSize = true;
	  this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	  this.btnCancel.Location = new System.Drawing.Point(426, 302);
	  this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
	  this.btnCancel.Name = "btnCancel";
	  this.btnCancel.Size = new System.Drawing.Size(100, 28);
	  this.btnCancel.TabIndex = 7;
	  this.btnCancel.Text = "Cancel";
	  this.btnCancel.UseVisualStyleBackColor = true;
	  // 
	  // btnOk
	  // 
	  this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
	  this.btnOk.AutoSize = true;
	  this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
	  this.btnOk.Location = new System.Drawing.Point(318, 302);
	  this.btnOk.Margin = new System.Windows.Forms.Padding(4);
	  this.btnOk.Name = "btnOk";
	  this.btnOk.Size = new System.Drawing.Size(100, 28);
	  this.btnOk.TabIndex = 6;
	  this.btnOk.Text = "OK";
	  this.btnOk.UseVisualStyleBackColor = true;
	  // 
	  // lblGame
	  // 
	  this.lblGame.AutoSize = true;
	  this.lblGame.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
	  this.lblGame.ForeColor = System.Drawing.Color.White;
	  this.lblGame.Location = new System.Drawing.Point(3, 12);
	  this.lblGame.Name = "lblGame";
	  this.lblGame.Size = new System.Drawing.Size(127, 20);
	  this.lblGame.TabIndex = 8;
	  this.lblGame.Text = "Game Profiles";
	  // 
	  // lblPath
	  // 
	  this.lblPath.AutoSize = true;
	  this.lblPath.ForeColor = System.Drawing.Color.White;
	  this.lblPath.Location = new System.Drawing.Point(10, 68);
	  this.lblPath.Name = "lblPath";
	  this.lblPath.Size = new System.Drawing.Size(162, 17);
	  this.lblPath.TabIndex = 9;
	  this.lblPath.Text = "Game (.exe) Location:";
	  // 
	  // tabLists
	  // 
	  this.tabLists.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	              | System.Windows.Forms.AnchorStyles.Left) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.tabLists.Controls.Add(this.tabWhiteList);
	  this.tabLists.Controls.Add(this.tabBlacklist);
	  this.tabLists.Controls.Add(this.tabPopulate);
	  this.tabLists.Controls.Add(this.tabProcess);
	  this.tabLists.Location = new System.Drawing.Point(13, 129);
	  this.tabLists.Name = "tabLists";
	  this.tabLists.SelectedIndex = 0;
	  this.tabLists.Size = new System.Drawing.Size(513, 170);
	  this.tabLists.TabIndex = 10;
	  // 
	  // tabWhiteList
	  // 
	  this.tabWhiteList.Controls.Add(this.txtWhitelist);
	  this.tabWhiteList.Location = new System.Drawing.Point(4, 25);
	  this.tabWhiteList.Name = "tabWhiteList";
	  this.tabWhiteList.Padding = new System.Windows.Forms.Padding(3);
	  this.tabWhiteList.Size = new System.Drawing.Size(505, 141);
	  this.tabWhiteList.TabIndex = 0;
	  this.tabWhiteList.Text = "Allowed EXE";
	  this.tabWhiteList.UseVisualStyleBackColor = true;
	  // 
	  // txtWhitelist
	  // 
	  this.txtWhitelist.BackColor = System.Drawing.Color.WhiteSmoke;
	  this.txtWhitelist.Dock = System.Windows.Forms.DockStyle.Fill;
	  this.txtWhitelist.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
	  this.txtWhitelist.Location = new System.Drawing.Point(3, 3);
	  this.txtWhitelist.Multiline = true;
	  this.txtWhitelist.Name = "txtWhitelist";
	  this.txtWhitelist.ScrollBars = System.Windows.Forms.ScrollBars.Both;
	  this.txtWhitelist.Size = new System.Drawing.Size(499, 135);
	  this.txtWhitelist.TabIndex = 5;
	  this.txtWhitelist.WordWrap = false;
	  // 
	  // tabBlacklist
	  // 
	  this.tabBlacklist.Controls.Add(this.txtBlacklist);
	  this.tabBlacklist.Location = new System.Drawing.Point(4, 25);
	  this.tabBlacklist.Name = "tabBlacklist";
	  this.tabBlacklist.Padding = new System.Windows.Forms.Padding(3);
	  this.tabBlacklist.Size = new System.Drawing.Size(696, 287);
	  this.tabBlacklist.TabIndex = 1;
	  this.tabBlacklist.Text = "Blocked EXE";
	  this.tabBlacklist.UseVisualStyleBackColor = true;
	  // 
	  // txtBlacklist
	  // 
	  this.txtBlacklist.BackColor = System.Drawing.Color.WhiteSmoke;
	  this.txtBlacklist.Dock = System.Windows.Forms.DockStyle.Fill;
	  this.txtBlacklist.Location = new System.Drawing.Point(3, 3);
	  this.txtBlacklist.Multiline = true;
	  this.txtBlacklist.Name = "txtBlacklist";
	  this.txtBlacklist.ScrollBars = System.Windows.Forms.ScrollBars.Both;
	  this.txtBlacklist.Size = new System.Drawing.Size(690, 281);
	  this.txtBlacklist.TabIndex = 6;
	  this.txtBlacklist.WordWrap = false;
	  // 
	  // tabPopulate
	  // 
	  this.tabPopulate.Controls.Add(this.txtIgnore);
	  this.tabPopulate.Location = new System.Drawing.Point(4, 25);
	  this.tabPopulate.Name = "tabPopulate";
	  this.tabPopulate.Padding = new System.Windows.Forms.Padding(3);
	  this.tabPopulate.Size = new System.Drawing.Size(696, 287);
	  this.tabPopulate.TabIndex = 2;
	  this.tabPopulate.Text = "Auto-Exclude";
	  this.tabPopulate.UseVisualStyleBackColor = true;
	  // 
	  // txtIgnore
	  // 
	  this.txtIgnore.BackColor = System.Drawing.Color.WhiteSmoke;
	  this.txtIgnore.Dock = System.Windows.Forms.DockStyle.Fill;
	  this.txtIgnore.Location = new System.Drawing.Point(3, 3);
	  this.txtIgnore.Multiline = true;
	  this.txtIgnore.Name = "txtIgnore";
	  this.txtIgnore.ScrollBars = System.Windows.Forms.ScrollBars.Both;
	  this.txtIgnore.Size = new System.Drawing.Size(690, 281);
	  this.txtIgnore.TabIndex = 7;
	  this.txtIgnore.WordWrap = false;
	  // 
	  // tabProcess
	  // 
	  this.tabProcess.Controls.Add(this.txtProcess);
	  this.tabProcess.Location = new System.Drawing.Point(4, 25);
	  this.tabProcess.Name = "tabProcess";
	  this.tabProcess.Padding = new System.Windows.Forms.Padding(3);
	  this.tabProcess.Size = new System.Drawing.Size(696, 287);
	  this.tabProcess.TabIndex = 3;
	  this.tabProcess.Text = "Current Process";
	  this.tabProcess.UseVisualStyleBackColor = true;
	  // 
	  // txtProcess
	  // 
	  this.txtProcess.BackColor = System.Drawing.Color.WhiteSmoke;
	  this.txtProcess.Dock = System.Windows.Forms.DockStyle.Fill;
	  this.txtProcess.Location = new System.Drawing.Point(3, 3);
	  this.txtProcess.Multiline = true;
	  this.txtProcess.Name = "txtProcess";
	  this.txtProcess.ReadOnly = true;
	  this.txtProcess.ScrollBars = System.Windows.Forms.ScrollBars.Both;
	  this.txtProcess.Size = new System.Drawing.Size(690, 281);
	  this.txtProcess.TabIndex = 8;
	  this.txtProcess.WordWrap = false;
	  // 
	  // btnPopulate
	  // 
	  this.btnPopulate.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	  this.btnPopulate.Location = new System.Drawing.Point(446, 87);
	  this.btnPopulate.Name = "btnPopulate";
	  this.btnPopulate.Size = new System.Drawing.Size(80, 27);
	  this.btnPopulate.TabIndex = 11;
	  this.btnPopulate.Text = "Populate";
	  this.btnPopulate.UseVisualStyleBackColor = true;
	  // 
	  // fscFile
	  // 
	  this.fscFile.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.fscFile.BackColor = System.Drawing.Color.WhiteSmoke;
	  this.fscFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	  this.fscFile.Colorize = false;
	  this.fscFile.DisplayBrowseText = true;
	  this.fscFile.Filter = null;
	  this.fscFile.Location = new System.Drawing.Point(13, 89);
	  this.fscFile.Margin = new System.Windows.Forms.Padding(0);
	  this.fscFile.Name = "fscFile";
	  this.fscFile.Pattern = "^(.*)\\.exe$";
	  this.fscFile.SelectionType = Sumo.Framework.Dialogs.TextBoxType.PathFile;
	  this.fscFile.Size = new System.Drawing.Size(428, 23);
	  this.fscFile.TabIndex = 1;
	  // 
	  // GameProfileControl
	  // 
	  this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
	  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	  this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
	  this.Controls.Add(this.btnPopulate);
	  this.Controls.Add(this.tabLists);
	  this.Controls.Add(this.lblPath);
	  this.Controls.Add(this.lblGame);
	  this.Controls.Add(this.btnCancel);
	  this.Controls.Add(this.btnOk);
	  this.Controls.Add(this.fscFile);
	  this.Controls.Add(this.chkEnabled);
	  this.MinimumSize = new System.Drawing.Size(534, 334);
	  this.Name = "GameProfileControl";
	  this.Size = new System.Drawing.Size(534, 334);
	  this.tabLists.ResumeLayout(false);
	  this.tabWhiteList.ResumeLayout(false);
	  this.tabWhiteList.PerformLayout();
	  this.tabBlacklist.ResumeLayout(false);
	  this.tabBlacklist.PerformLayout();
	  this.tabPopulate.ResumeLayout(false);
	  this.tabPopulate.PerformLayout();
	  this.tabProcess.ResumeLayout(false);
	  this.tabProcess.PerformLayout();
	  this.ResumeLayout(false);
	  this.PerformLayout();
	}
	#endregion
}
