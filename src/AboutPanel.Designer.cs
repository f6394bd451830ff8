partial class AboutPanel {
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label lblBrand;
	private System.Windows.Forms.PictureBox pbxBrand;
	private System.Windows.Forms.Button btnCancel;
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
	  this.lblBrand = new System.Windows.Forms.Label();
	  this.pbxBrand = new System.Windows.Forms.PictureBox();
	  this.btnCancel = new System.Windows.Forms.Button();
	  ((System.ComponentModel.ISupportInitialize) (this.pbxBrand)).BeginInit();
	  this.SuspendLayout();
	  // 
	  // lblBrand
	  // 
	  this.lblBrand.AutoSize = true;
	  this.lblBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
	  this.lblBrand.Location = new System.Drawing.Point(61, 11);
	  this.lblBrand.Name = "lblBrand";
	  this.lblBrand.Size = new System.Drawing.Size(159, 20);
	  this.lblBrand.TabIndex = 0;
	  this.lblBrand.Text = "AutoMic Status Off";
	  // 
	  // pbxBrand
	  // 
	  this.pbxBrand.BackgroundImage = ((System.Drawing.Image) (ImageResources.HeadphoneIconSmall));
	  this.pbxBrand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
	  this.pbxBrand.Location = new System.Drawing.Point(15, 11);
	  this.pbxBrand.Name = "pbxBrand";
	  this.pbxBrand.Size = new System.Drawing.Size(40, 30);
	  this.pbxBrand.TabIndex = 1;
	  this.pbxBrand.TabStop = false;
	  // 
	  // btnCancel
	  // 
	  this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
	  this.btnCancel.AutoSize = true;
	  this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	  this.btnCancel.Location = new System.Drawing.Point(67, 39);
	  this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
	  this.btnCancel.Name = "btnCancel";
	  this.btnCancel.Size = new System.Drawing.Size(100, 28);
	  this.btnCancel.TabIndex = 8;
	  this.btnCancel.Text = "Cancel";
	  this.btnCancel.UseVisualStyleBackColor = true;
	  // 
	  // AboutPanel
	  // 
	  this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
	  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	  this.AutoSize = true;
	  this.Controls.Add(this.btnCancel);
	  this.Controls.Add(this.pbxBrand);
	  this.Controls.Add(this.lblBrand);
	  this.Name = "AboutPanel";
	  this.Size = new System.Drawing.Size(234, 71);
	  ((System.ComponentModel.ISupportInitialize) (this.pbxBrand)).EndInit();
	  this.ResumeLayout(false);
	  this.PerformLayout();
	}
	#endregion
}
