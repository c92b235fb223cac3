namespace V2AConverter
{
    partial class FormConverResultMessageBox
    {
        private void InitializeComponent()
        {
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.buttonOpenFolder = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new System.Drawing.Point(12, 12);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessage.Size = new System.Drawing.Size(460, 200);
            // 
            // buttonOpenFolder
            // 
            this.buttonOpenFolder.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonOpenFolder.Location = new System.Drawing.Point(226, 224);
            this.buttonOpenFolder.Size = new System.Drawing.Size(140, 28);
            this.buttonOpenFolder.Text = "Open Output Folder";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonClose.Location = new System.Drawing.Point(372, 224);
            this.buttonClose.Size = new System.Drawing.Size(100, 28);
            this.buttonClose.Text = "Close";
            // 
            // FormConverResultMessageBox
            // 
            this.AcceptButton = this.buttonOpenFolder;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(484, 264);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.buttonOpenFolder);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormConverResultMessageBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Button buttonOpenFolder;
        private System.Windows.Forms.Button buttonClose;
    }
}
