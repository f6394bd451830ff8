partial class MainForm {
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.PictureBox pbxMascot;
	private System.Windows.Forms.Panel pnlContentOutput;
	private System.Windows.Forms.TrackBar tbrVolume;
	private Sumo.Framework.Dialogs.FancyEnumDropDownList ddlChannel;
	private Sumo.Framework.Dialogs.FancyEnumDropDownList ddlDigital;
	private System.Windows.Forms.Button btnProfile;
	private System.Windows.Forms.Button btnReboot;
	private System.Windows.Forms.Label lblVersion;
	private System.Windows.Forms.NotifyIcon icnTray;
	private System.Windows.Forms.CheckBox chkKeysEnabled;
	private Sumo.Framework.Dialogs.FancyEnumDropDownList ddlKeys;
	private System.Windows.Forms.TextBox txtKeys;
	private System.Windows.Forms.Button btnKeys;
	private System.Windows.Forms.Button btnUpdate;
	private System.Windows.Forms.Button btnGame;
	private System.Windows.Forms.Label lblAutoMic;
	private System.Windows.Forms.LinkLabel lblSupport;
	private System.Windows.Forms.PictureBox pbxHeadphones;
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing) {
	  if (disposing && (components != null)) {
	    components.Dispose();
	  }
	  base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
	  this.components = new System.ComponentModel.Container();
	  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
	  this.icnTray = new System.Windows.Forms.NotifyIcon(this.components);
	  this.pbxMascot = new System.Windows.Forms.PictureBox();
	  this.pnlContentOutput = new System.Windows.Forms.Panel();
	  this.pbxHeadphones = new System.Windows.Forms.PictureBox();
	  this.ddlChannel = new Sumo.Framework.Dialogs.FancyEnumDropDownList();
	  this.ddlDigital = new Sumo.Framework.Dialogs.FancyEnumDropDownList();
	  this.ddlKeys = new Sumo.Framework.Dialogs.FancyEnumDropDownList();
	  this.chkKeysEnabled = new System.Windows.Forms.CheckBox();
	  this.txtKeys = new System.Windows.Forms.TextBox();
	  this.btnKeys = new System.Windows.Forms.Button();
	  this.tbrVolume = new System.Windows.Forms.TrackBar();
	  this.btnProfile = new System.Windows.Forms.Button();
	  this.btnReboot = new System.Windows.Forms.Button();
	  this.lblVersion = new System.Windows.Forms.Label();
	  this.btnUpdate = new System.Windows.Forms.Button();
	  this.btnGame = new System.Windows.Forms.Button();
	  this.lblAutoMic = new System.Windows.Forms.Label();
	  this.lblSupport = new System.Windows.Forms.LinkLabel();
	  ((System.ComponentModel.ISupportInitialize) (this.pbxMascot)).BeginInit();
	  this.pnlContentOutput.SuspendLayout();
	  ((System.ComponentModel.ISupportInitialize) (this.pbxHeadphones)).BeginInit();
	  this.SuspendLayout();
	  // 
	  // icnTray
	  // 
	  this.icnTray.Icon = ((System.Drawing.Icon) (resources.GetObject("icnTray.Icon")));
	  this.icnTray.Text = "LorreTra";
	  this.icnTray.Visible = true;
	  // 
	  // pbxMascot
	  // 
	  this.pbxMascot.BackColor = System.Drawing.Color.Transparent;
	  this.pbxMascot.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("pbxMascot.BackgroundImage")));
	  this.pbxMascot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
	  this.pbxMascot.Location = new System.Drawing.Point(189, 44);
	  this.pbxMascot.Name = "pbxMascot";
	  this.pbxMascot.Size = new System.Drawing.Size(100, 100);
	  this.pbxMascot.TabIndex = 17;
	  this.pbxMascot.TabStop = false;
	  // 
	  // pnlContentOutput
	  // 
	  this.pnlContentOutput.BackColor = System.Drawing.Color.WhiteSmoke;
	  this.pnlContentOutput.Controls.Add(this.pbxHeadphones);
	  this.pnlContentOutput.Controls.Add(this.ddlChannel);
	  this.pnlContentOutput.Controls.Add(this.ddlDigital);
	  this.pnlContentOutput.Controls.Add(this.ddlKeys);
	  this.pnlContentOutput.Controls.Add(this.chkKeysEnabled);
	  this.pnlContentOutput.Controls.Add(this.txtKeys);
	  this.pnlContentOutput.Controls.Add(this.btnKeys);
	  this.pnlContentOutput.Controls.Add(this.tbrVolume);
	  this.pnlContentOutput.Location = new System.Drawing.Point(0, 150);
	  this.pnlContentOutput.Name = "pnlContentOutput";
	  this.pnlContentOutput.Size = new System.Drawing.Size(477, 186);
	  this.pnlContentOutput.TabIndex = 35;
	  // 
	  // pbxHeadphones
	  // 
	  this.pbxHeadphones.BackColor = System.Drawing.Color.Transparent;
	  this.pbxHeadphones.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("pbxHeadphones.BackgroundImage")));
	  this.pbxHeadphones.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
	  this.pbxHeadphones.Location = new System.Drawing.Point(178, -108);
	  this.pbxHeadphones.Name = "pbxHeadphones";
	  this.pbxHeadphones.Size = new System.Drawing.Size(120, 100);
	  this.pbxHeadphones.TabIndex = 15;
	  this.pbxHeadphones.TabStop = false;
	  // 
	  // ddlChannel
	  // 
	  this.ddlChannel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.ddlChannel.BackColor = System.Drawing.Color.White;
	  this.ddlChannel.DoEnumValuesExist = true;
	  this.ddlChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	  this.ddlChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
	  this.ddlChannel.FormattingEnabled = true;
	  this.ddlChannel.Location = new System.Drawing.Point(164, 28);
	  this.ddlChannel.Name = "ddlChannel";
	  this.ddlChannel.SelectedItem = null;
	  this.ddlChannel.SelectedIndex = -1;
	  this.ddlChannel.SelectedValue = null;
	  this.ddlChannel.Size = new System.Drawing.Size(110, 69);
	  this.ddlChannel.TabIndex = 13;
	  this.ddlChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
	  // 
	  // ddlDigital
	  // 
	  this.ddlDigital.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.ddlDigital.BackColor = System.Drawing.Color.White;
	  this.ddlDigital.DoEnumValuesExist = true;
	  this.ddlDigital.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	  this.ddlDigital.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
	  this.ddlDigital.FormattingEnabled = true;
	  this.ddlDigital.Location = new System.Drawing.Point(295, 28);
	  this.ddlDigital.Name = "ddlDigital";
	  this.ddlDigital.SelectedItem = null;
	  this.ddlDigital.SelectedIndex = -1;
	  this.ddlDigital.SelectedValue = null;
	  this.ddlDigital.Size = new System.Drawing.Size(171, 69);
	  this.ddlDigital.TabIndex = 14;
	  this.ddlDigital.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
	  // 
	  // ddlKeys
	  // 
	  this.ddlKeys.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.ddlKeys.BackColor = System.Drawing.Color.White;
	  this.ddlKeys.DoEnumValuesExist = true;
	  this.ddlKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	  this.ddlKeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
	  this.ddlKeys.FormattingEnabled = true;
	  this.ddlKeys.Location = new System.Drawing.Point(234, 111);
	  this.ddlKeys.Name = "ddlKeys";
	  this.ddlKeys.SelectedItem = null;
	  this.ddlKeys.SelectedIndex = -1;
	  this.ddlKeys.SelectedValue = null;
	  this.ddlKeys.Size = new System.Drawing.Size(141, 64);
	  this.ddlKeys.TabIndex = 36;
	  // 
	  // chkKeysEnabled
	  // 
	  this.chkKeysEnabled.AutoSize = true;
	  this.chkKeysEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
	  this.chkKeysEnabled.Location = new System.Drawing.Point(146, 112);
	  this.chkKeysEnabled.Name = "chkKeysEnabled";
	  this.chkKeysEnabled.Size = new System.Drawing.Size(67, 22);
	  this.chkKeysEnabled.TabIndex = 37;
	  this.chkKeysEnabled.Text = "Keys:";
	  this.chkKeysEnabled.UseVisualStyleBackColor = true;
	  // 
	  // txtKeys
	  // 
	  this.txtKeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
	  this.txtKeys.Location = new System.Drawing.Point(215, 111);
	  this.txtKeys.Name = "txtKeys";
	  this.txtKeys.ReadOnly = true;
	  this.txtKeys.Size = new System.Drawing.Size(160, 23);
	  this.txtKeys.TabIndex = 38;
	  this.txtKeys.WordWrap = false;
	  // 
	  // btnKeys
	  // 
	  this.btnKeys.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.btnKeys.Location = new System.Drawing.Point(383, 111);
	  this.btnKeys.Name = "btnKeys";
	  this.btnKeys.Size = new System.Drawing.Size(80, 23);
	  this.btnKeys.TabIndex = 39;
	  this.btnKeys.Text = "Clear";
	  this.btnKeys.UseVisualStyleBackColor = true;
	  // 
	  // tbrVolume
	  // 
	  this.tbrVolume.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
	  this.tbrVolume.AutoSize = false;
	  this.tbrVolume.BackColor = System.Drawing.Color.WhiteSmoke;
	  this.tbrVolume.LargeChange = 10;
	  this.tbrVolume.Location = new System.Drawing.Point(15, 28);
	  this.tbrVolume.Maximum = 100;
	  this.tbrVolume.Minimum = 1;
	  this.tbrVolume.Name = "tbrVolume";
	  this.tbrVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
	  this.tbrVolume.Size = new System.Drawing.Size(40, 149);
	  this.tbrVolume.SmallChange = 5;
	  this.tbrVolume.TabIndex = 16;
	  this.tbrVolume.TickFrequency = 10;
	  this.tbrVolume.TickStyle = System.Windows.Forms.TickStyle.None;
	  this.tbrVolume.Value = 50;
	  // 
	  // btnProfile
	  // 
	  this.btnProfile.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.btnProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
	  this.btnProfile.Location = new System.Drawing.Point(22, 350);
	  this.btnProfile.Name = "btnProfile";
	  this.btnProfile.Size = new System.Drawing.Size(434, 25);
	  this.btnProfile.TabIndex = 36;
	  this.btnProfile.Text = "Edit Profile";
	  this.btnProfile.UseVisualStyleBackColor = true;
	  // 
	  // btnReboot
	  // 
	  this.btnReboot.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.btnReboot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
	  this.btnReboot.Location = new System.Drawing.Point(22, 381);
	  this.btnReboot.Name = "btnReboot";
	  this.btnReboot.Size = new System.Drawing.Size(434, 25);
	  this.btnReboot.TabIndex = 37;
	  this.btnReboot.Text = "Configurator Reboot";
	  this.btnReboot.UseVisualStyleBackColor = true;
	  // 
	  // lblVersion
	  // 
	  this.lblVersion.AutoSize = true;
	  this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
	  this.lblVersion.Location = new System.Drawing.Point(74, 509);
	  this.lblVersion.Name = "lblVersion";
	  this.lblVersion.Size = new System.Drawing.Size(70, 17);
	  this.lblVersion.TabIndex = 38;
	  this.lblVersion.Text = "Version: 1";
	  // 
	  // btnUpdate
	  // 
	  this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.btnUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
	  this.btnUpdate.Location = new System.Drawing.Point(278, 541);
	  this.btnUpdate.Name = "btnUpdate";
	  this.btnUpdate.Size = new System.Drawing.Size(178, 25);
	  this.btnUpdate.TabIndex = 39;
	  this.btnUpdate.Text = "Check for Updates";
	  this.btnUpdate.UseVisualStyleBackColor = true;
	  // 
	  // btnGame
	  // 
	  this.btnGame.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
	              | System.Windows.Forms.AnchorStyles.Right)));
	  this.btnGame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
	  this.btnGame.Location = new System.Drawing.Point(22, 412);
	  this.btnGame.Name = "btnGame";
	  this.btnGame.Size = new System.Drawing.Size(434, 23);
	  this.btnGame.TabIndex = 42;
	  this.btnGame.Text = "Game Config";
	  this.btnGame.UseVisualStyleBackColor = true;
	  // 
	  // lblAutoMic
	  // 
	  this.lblAutoMic.AutoSize = true;
	  this.lblAutoMic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
	  this.lblAutoMic.Location = new System.Drawing.Point(19, 444);
	  this.lblAutoMic.Name = "lblAutoMic";
	  this.lblAutoMic.Size = new System.Drawing.Size(98, 17);
	  this.lblAutoMic.TabIndex = 43;
	  this.lblAutoMic.Text = "AutoMic Status";
	  // 
	  // lblSupport
	  // 
	  this.lblSupport.AutoSize = true;
	  this.lblSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
	  this.lblSupport.LinkColor = System.Drawing.Color.FromArgb(((int) (((byte) (122)))), ((int) (((byte) (50)))), ((int) (((byte) (124)))));
	  this.lblSupport.Location = new System.Drawing.Point(17, 509);
	  this.lblSupport.Name = "lblSupport";
	  this.lblSupport.Size = new System.Drawing.Size(53, 17);
	  this.lblSupport.TabIndex = 44;
	  this.lblSupport.TabStop = true;
	  this.lblSupport.Text = "Support";
	  // 
	  // MainForm
	  // 
	  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	  this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (224)))), ((int) (((byte) (227)))), ((int) (((byte) (228)))));
	  this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
	  this.ClientSize = new System.Drawing.Size(477, 575);
	  this.Controls.Add(this.lblSupport);
	  this.Controls.Add(this.lblAutoMic);
	  this.Controls.Add(this.btnGame);
	  this.Controls.Add(this.btnUpdate);
	  this.Controls.Add(this.lblVersion);
	  this.Controls.Add(this.btnReboot);
	  this.Controls.Add(this.btnProfile);
	  this.Controls.Add(this.pbxMascot);
	  this.Controls.Add(this.pnlContentOutput);
	  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
	  this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
	  this.Margin = new System.Windows.Forms.Padding(0);
	  this.MaximizeBox = false;
	  this.MinimizeBox = false;
	  this.MinimumSize = new System.Drawing.Size(260, 34);
	  this.Name = "MainForm";
	  this.Opacity = 0;
	  this.ShowInTaskbar = false;
	  this.Text = "LorreTra";
	  ((System.ComponentModel.ISupportInitialize) (this.pbxMascot)).EndInit();
	  this.pnlContentOutput.ResumeLayout(false);
	  this.pnlContentOutput.PerformLayout();
	  ((System.ComponentModel.ISupportInitialize) (this.pbxHeadphones)).EndInit();
	  this.ResumeLayout(false);
	  this.PerformLayout();
	}
	#endregion
}
