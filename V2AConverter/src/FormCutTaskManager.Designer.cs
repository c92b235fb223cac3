namespace V2AConverter
{
    partial class FormCutTaskManager
    {
        private void InitializeComponent()
        {
            this.listViewCutTasks = new System.Windows.Forms.ListView();
            this.columnHeaderBeginTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEndTime = new System.Windows.Forms.ColumnHeader();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonModify = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewCutTasks
            // 
            this.listViewCutTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeaderBeginTime, this.columnHeaderEndTime });
            this.listViewCutTasks.FullRowSelect = true;
            this.listViewCutTasks.GridLines = true;
            this.listViewCutTasks.HideSelection = false;
            this.listViewCutTasks.Location = new System.Drawing.Point(12, 12);
            this.listViewCutTasks.MultiSelect = false;
            this.listViewCutTasks.Size = new System.Drawing.Size(300, 200);
            this.listViewCutTasks.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderBeginTime
            // 
            this.columnHeaderBeginTime.Text = "Begin";
            this.columnHeaderBeginTime.Width = 140;
            // 
            // columnHeaderEndTime
            // 
            this.columnHeaderEndTime.Text = "End";
            this.columnHeaderEndTime.Width = 140;
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(324, 12);
            this.buttonNew.Size = new System.Drawing.Size(90, 28);
            this.buttonNew.Text = "New...";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonModify
            // 
            this.buttonModify.Location = new System.Drawing.Point(324, 46);
            this.buttonModify.Size = new System.Drawing.Size(90, 28);
            this.buttonModify.Text = "Modify...";
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(324, 80);
            this.buttonDelete.Size = new System.Drawing.Size(90, 28);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(324, 184);
            this.buttonOK.Size = new System.Drawing.Size(90, 28);
            this.buttonOK.Text = "OK";
            // 
            // FormCutTaskManager
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(426, 224);
            this.Controls.Add(this.listViewCutTasks);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormCutTaskManager_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listViewCutTasks;
        private System.Windows.Forms.ColumnHeader columnHeaderBeginTime;
        private System.Windows.Forms.ColumnHeader columnHeaderEndTime;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonModify;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonOK;
    }
}
