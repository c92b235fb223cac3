namespace V2AConverter
{
    partial class FormUpdateDialog
    {
        private void InitializeComponent()
        {
            this.labelVersion = new System.Windows.Forms.Label();
            this.textBoxUpdateInfo = new System.Windows.Forms.TextBox();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.buttonIgnore = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(12, 12);
            this.labelVersion.Size = new System.Drawing.Size(400, 20);
            // 
            // textBoxUpdateInfo
            // 
            this.textBoxUpdateInfo.Location = new System.Drawing.Point(12, 38);
            this.textBoxUpdateInfo.Multiline = true;
            this.textBoxUpdateInfo.ReadOnly = true;
            this.textBoxUpdateInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxUpdateInfo.Size = new System.Drawing.Size(400, 150);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Location = new System.Drawing.Point(112, 200);
            this.buttonDownload.Size = new System.Drawing.Size(96, 28);
            this.buttonDownload.Text = "Download";
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // buttonIgnore
            // 
            this.buttonIgnore.Location = new System.Drawing.Point(214, 200);
            this.buttonIgnore.Size = new System.Drawing.Size(96, 28);
            this.buttonIgnore.Text = "Ignore";
            this.buttonIgnore.Click += new System.EventHandler(this.buttonIgnore_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(316, 200);
            this.buttonClose.Size = new System.Drawing.Size(96, 28);
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormUpdateDialog
            // 
            this.AcceptButton = this.buttonDownload;
            this.ClientSize = new System.Drawing.Size(424, 240);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textBoxUpdateInfo);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonIgnore);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Load += new System.EventHandler(this.FormUpdateDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textBoxUpdateInfo;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.Button buttonIgnore;
        private System.Windows.Forms.Button buttonClose;
    }
}
