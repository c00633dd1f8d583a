namespace CYRINO.Updater
{
	partial class frmMain6041
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.grpButton = new System.Windows.Forms.GroupBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnGo = new System.Windows.Forms.Button();
			this.lblOverview = new System.Windows.Forms.Label();
			this.progBar = new System.Windows.Forms.ProgressBar();
			this.lblSubStatus = new System.Windows.Forms.Label();
			this.picHeader = new System.Windows.Forms.PictureBox();
			this.grpButton.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picHeader)).BeginInit();
			this.SuspendLayout();
			// 
			// grpButton
			// 
			this.grpButton.Controls.Add(this.btnCancel);
			this.grpButton.Controls.Add(this.btnGo);
			this.grpButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grpButton.Location = new System.Drawing.Point(0, 330);
			this.grpButton.Name = "grpButton";
			this.grpButton.Size = new System.Drawing.Size(494, 52);
			this.grpButton.TabIndex = 1;
			this.grpButton.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(285, 19);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Tag = "txt0019";
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnGo
			// 
			this.btnGo.Location = new System.Drawing.Point(392, 19);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(90, 23);
			this.btnGo.TabIndex = 0;
			this.btnGo.Tag = "txt0024";
			this.btnGo.Text = "Weiter >";
			this.btnGo.UseVisualStyleBackColor = true;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// lblOverview
			// 
			this.lblOverview.Location = new System.Drawing.Point(4, 86);
			this.lblOverview.Name = "lblOverview";
			this.lblOverview.Size = new System.Drawing.Size(478, 54);
			this.lblOverview.TabIndex = 2;
			this.lblOverview.Text = "Der Update auf [@Title] wird in Kürze ausgeführt";
			// 
			// progBar
			// 
			this.progBar.BackColor = System.Drawing.Color.Gainsboro;
			this.progBar.Location = new System.Drawing.Point(7, 165);
			this.progBar.Name = "progBar";
			this.progBar.Size = new System.Drawing.Size(475, 23);
			this.progBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progBar.TabIndex = 3;
			this.progBar.Visible = false;
			// 
			// lblSubStatus
			// 
			this.lblSubStatus.Location = new System.Drawing.Point(7, 191);
			this.lblSubStatus.Name = "lblSubStatus";
			this.lblSubStatus.Size = new System.Drawing.Size(475, 23);
			this.lblSubStatus.TabIndex = 4;
			this.lblSubStatus.Text = "Nötige Dateien werden installiert...";
			this.lblSubStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSubStatus.Visible = false;
			// 
			// picHeader
			// 
			this.picHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.picHeader.Image = global::CYRINO.Updater.Properties.Resources.LT_Banner_quer;
			this.picHeader.Location = new System.Drawing.Point(0, 0);
			this.picHeader.Name = "picHeader";
			this.picHeader.Size = new System.Drawing.Size(494, 72);
			this.picHeader.TabIndex = 0;
			this.picHeader.TabStop = false;
			this.picHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.picHeader_Paint);
			// 
			// frmMain6041
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 382);
			this.Controls.Add(this.lblSubStatus);
			this.Controls.Add(this.progBar);
			this.Controls.Add(this.lblOverview);
			this.Controls.Add(this.grpButton);
			this.Controls.Add(this.picHeader);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Live-Ticker";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.grpButton.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picHeader)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox picHeader;
		private System.Windows.Forms.GroupBox grpButton;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnGo;
		private System.Windows.Forms.Label lblOverview;
		private System.Windows.Forms.ProgressBar progBar;
		private System.Windows.Forms.Label lblSubStatus;
	}
}
