namespace V2AConverter
{
    partial class FormSettings
    {
        private void InitializeComponent()
        {
            this.checkBoxAutoUpdate = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowSendUsageData = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxAutoUpdate
            // 
            this.checkBoxAutoUpdate.Location = new System.Drawing.Point(16, 16);
            this.checkBoxAutoUpdate.Size = new System.Drawing.Size(300, 24);
            this.checkBoxAutoUpdate.Text = "Check for updates at start";
            // 
            // checkBoxAllowSendUsageData
            // 
            this.checkBoxAllowSendUsageData.Location = new System.Drawing.Point(16, 46);
            this.checkBoxAllowSendUsageData.Size = new System.Drawing.Size(300, 24);
            this.checkBoxAllowSendUsageData.Text = "Send anonymous usage data";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(140, 86);
            this.buttonOK.Size = new System.Drawing.Size(84, 28);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(232, 86);
            this.buttonCancel.Size = new System.Drawing.Size(84, 28);
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(330, 126);
            this.Controls.Add(this.checkBoxAutoUpdate);
            this.Controls.Add(this.checkBoxAllowSendUsageData);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox checkBoxAutoUpdate;
        private System.Windows.Forms.CheckBox checkBoxAllowSendUsageData;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
