namespace V2AConverter
{
    partial class FormSelectTracksFFMpeg
    {
        private void InitializeComponent()
        {
            this.labelTip = new System.Windows.Forms.Label();
            this.checkedListBoxTracks = new System.Windows.Forms.CheckedListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(12, 10);
            this.labelTip.Size = new System.Drawing.Size(300, 20);
            this.labelTip.Text = "Audio tracks to convert (none checked: all):";
            // 
            // checkedListBoxTracks
            // 
            this.checkedListBoxTracks.CheckOnClick = true;
            this.checkedListBoxTracks.Location = new System.Drawing.Point(12, 34);
            this.checkedListBoxTracks.Size = new System.Drawing.Size(300, 130);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(136, 174);
            this.buttonOK.Size = new System.Drawing.Size(84, 28);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(228, 174);
            this.buttonCancel.Size = new System.Drawing.Size(84, 28);
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSelectTracksFFMpeg
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 214);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.checkedListBoxTracks);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormSelectTracksFFMpeg_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.CheckedListBox checkedListBoxTracks;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
