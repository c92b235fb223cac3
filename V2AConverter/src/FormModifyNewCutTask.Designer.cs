namespace V2AConverter
{
    partial class FormModifyNewCutTask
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModifyNewCutTask));
            this.groupBoxAudioInfo = new System.Windows.Forms.GroupBox();
            this.labelDurationTitle = new System.Windows.Forms.Label();
            this.labelDuration = new System.Windows.Forms.Label();
            this.labelFileName = new System.Windows.Forms.Label();
            this.labelFileNameTitle = new System.Windows.Forms.Label();
            this.groupBoxTaskInfo = new System.Windows.Forms.GroupBox();
            this.labelEndTimeDisplay = new System.Windows.Forms.Label();
            this.labelBeginTimeDisplay = new System.Windows.Forms.Label();
            this.labelEndTimeUnit = new System.Windows.Forms.Label();
            this.labelBeginTimeUnit = new System.Windows.Forms.Label();
            this.tNumEditBoxEndTime = new RendaVik.TNumEditBox();
            this.tNumEditBoxBeginTime = new RendaVik.TNumEditBox();
            this.labelSelectionDuration = new System.Windows.Forms.Label();
            this.labelSelectionDurationTitle = new System.Windows.Forms.Label();
            this.labelEndTimeTitle = new System.Windows.Forms.Label();
            this.labelBeginTimeTitle = new System.Windows.Forms.Label();
            this.buttonModify = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.entityCommand1 = new System.Data.Entity.Core.EntityClient.EntityCommand();
            this.imageListPlayer1X = new System.Windows.Forms.ImageList(this.components);
            this.imageListPlayer1Dot5X = new System.Windows.Forms.ImageList(this.components);
            this.imageListPlayer2X = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxAudioInfo.SuspendLayout();
            this.groupBoxTaskInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAudioInfo
            // 
            this.groupBoxAudioInfo.Controls.Add(this.labelDurationTitle);
            this.groupBoxAudioInfo.Controls.Add(this.labelDuration);
            this.groupBoxAudioInfo.Controls.Add(this.labelFileName);
            this.groupBoxAudioInfo.Controls.Add(this.labelFileNameTitle);
            resources.ApplyResources(this.groupBoxAudioInfo, "groupBoxAudioInfo");
            this.groupBoxAudioInfo.Name = "groupBoxAudioInfo";
            this.groupBoxAudioInfo.TabStop = false;
            // 
            // labelDurationTitle
            // 
            resources.ApplyResources(this.labelDurationTitle, "labelDurationTitle");
            this.labelDurationTitle.Name = "labelDurationTitle";
            // 
            // labelDuration
            // 
            resources.ApplyResources(this.labelDuration, "labelDuration");
            this.labelDuration.Name = "labelDuration";
            // 
            // labelFileName
            // 
            resources.ApplyResources(this.labelFileName, "labelFileName");
            this.labelFileName.Name = "labelFileName";
            // 
            // labelFileNameTitle
            // 
            resources.ApplyResources(this.labelFileNameTitle, "labelFileNameTitle");
            this.labelFileNameTitle.Name = "labelFileNameTitle";
            // 
            // groupBoxTaskInfo
            // 
            this.groupBoxTaskInfo.Controls.Add(this.labelEndTimeDisplay);
            this.groupBoxTaskInfo.Controls.Add(this.labelBeginTimeDisplay);
            this.groupBoxTaskInfo.Controls.Add(this.labelEndTimeUnit);
            this.groupBoxTaskInfo.Controls.Add(this.labelBeginTimeUnit);
            this.groupBoxTaskInfo.Controls.Add(this.tNumEditBoxEndTime);
            this.groupBoxTaskInfo.Controls.Add(this.tNumEditBoxBeginTime);
            this.groupBoxTaskInfo.Controls.Add(this.labelSelectionDuration);
            this.groupBoxTaskInfo.Controls.Add(this.labelSelectionDurationTitle);
            this.groupBoxTaskInfo.Controls.Add(this.labelEndTimeTitle);
            this.groupBoxTaskInfo.Controls.Add(this.labelBeginTimeTitle);
            resources.ApplyResources(this.groupBoxTaskInfo, "groupBoxTaskInfo");
            this.groupBoxTaskInfo.Name = "groupBoxTaskInfo";
            this.groupBoxTaskInfo.TabStop = false;
            // 
            // labelEndTimeDisplay
            // 
            resources.ApplyResources(this.labelEndTimeDisplay, "labelEndTimeDisplay");
            this.labelEndTimeDisplay.ForeColor = System.Drawing.Color.DarkGreen;
            this.labelEndTimeDisplay.Name = "labelEndTimeDisplay";
            // 
            // labelBeginTimeDisplay
            // 
            resources.ApplyResources(this.labelBeginTimeDisplay, "labelBeginTimeDisplay");
            this.labelBeginTimeDisplay.ForeColor = System.Drawing.Color.DarkGreen;
            this.labelBeginTimeDisplay.Name = "labelBeginTimeDisplay";
            // 
            // labelEndTimeUnit
            // 
            resources.ApplyResources(this.labelEndTimeUnit, "labelEndTimeUnit");
            this.labelEndTimeUnit.Name = "labelEndTimeUnit";
            // 
            // labelBeginTimeUnit
            // 
            resources.ApplyResources(this.labelBeginTimeUnit, "labelBeginTimeUnit");
            this.labelBeginTimeUnit.Name = "labelBeginTimeUnit";
            // 
            // tNumEditBoxEndTime
            // 
            this.tNumEditBoxEndTime.AllowNegative = false;
            this.tNumEditBoxEndTime.DecimalLength = 3;
            resources.ApplyResources(this.tNumEditBoxEndTime, "tNumEditBoxEndTime");
            this.tNumEditBoxEndTime.Name = "tNumEditBoxEndTime";
            this.tNumEditBoxEndTime.TextChanged += new System.EventHandler(this.tNumEditBoxEndTime_TextChanged);
            // 
            // tNumEditBoxBeginTime
            // 
            this.tNumEditBoxBeginTime.AllowNegative = false;
            this.tNumEditBoxBeginTime.DecimalLength = 3;
            resources.ApplyResources(this.tNumEditBoxBeginTime, "tNumEditBoxBeginTime");
            this.tNumEditBoxBeginTime.Name = "tNumEditBoxBeginTime";
            this.tNumEditBoxBeginTime.TextChanged += new System.EventHandler(this.tNumEditBoxBeginTime_TextChanged);
            // 
            // labelSelectionDuration
            // 
            resources.ApplyResources(this.labelSelectionDuration, "labelSelectionDuration");
            this.labelSelectionDuration.Name = "labelSelectionDuration";
            // 
            // labelSelectionDurationTitle
            // 
            resources.ApplyResources(this.labelSelectionDurationTitle, "labelSelectionDurationTitle");
            this.labelSelectionDurationTitle.Name = "labelSelectionDurationTitle";
            // 
            // labelEndTimeTitle
            // 
            resources.ApplyResources(this.labelEndTimeTitle, "labelEndTimeTitle");
            this.labelEndTimeTitle.Name = "labelEndTimeTitle";
            // 
            // labelBeginTimeTitle
            // 
            resources.ApplyResources(this.labelBeginTimeTitle, "labelBeginTimeTitle");
            this.labelBeginTimeTitle.Name = "labelBeginTimeTitle";
            // 
            // buttonModify
            // 
            resources.ApplyResources(this.buttonModify, "buttonModify");
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // entityCommand1
            // 
            this.entityCommand1.CommandTimeout = 0;
            this.entityCommand1.CommandTree = null;
            this.entityCommand1.Connection = null;
            this.entityCommand1.EnablePlanCaching = true;
            this.entityCommand1.Transaction = null;
            // 
            // imageListPlayer1X
            // 
            this.imageListPlayer1X.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListPlayer1X.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlayer1X.ImageStream")));
            this.imageListPlayer1X.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPlayer1X.Images.SetKeyName(0, "icon_play16x16.png");
            this.imageListPlayer1X.Images.SetKeyName(1, "icon_player_pause16x16.png");
            this.imageListPlayer1X.Images.SetKeyName(2, "icon_player_stop16x16.png");
            // 
            // imageListPlayer1Dot5X
            // 
            this.imageListPlayer1Dot5X.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListPlayer1Dot5X.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlayer1Dot5X.ImageStream")));
            this.imageListPlayer1Dot5X.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPlayer1Dot5X.Images.SetKeyName(0, "icon_play24x24.png");
            this.imageListPlayer1Dot5X.Images.SetKeyName(1, "icon_player_pause24x24.png");
            this.imageListPlayer1Dot5X.Images.SetKeyName(2, "icon_player_stop24x24.png");
            // 
            // imageListPlayer2X
            // 
            this.imageListPlayer2X.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListPlayer2X.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlayer2X.ImageStream")));
            this.imageListPlayer2X.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPlayer2X.Images.SetKeyName(0, "icon_play32x32.png");
            this.imageListPlayer2X.Images.SetKeyName(1, "icon_player_pause32x32.png");
            this.imageListPlayer2X.Images.SetKeyName(2, "icon_player_stop32x32.png");
            // 
            // FormModifyNewCutTask
            // 
            this.AcceptButton = this.buttonModify;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.groupBoxTaskInfo);
            this.Controls.Add(this.groupBoxAudioInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyNewCutTask";
            this.Load += new System.EventHandler(this.FormModifyCutTask_Load);
            this.groupBoxAudioInfo.ResumeLayout(false);
            this.groupBoxAudioInfo.PerformLayout();
            this.groupBoxTaskInfo.ResumeLayout(false);
            this.groupBoxTaskInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxAudioInfo;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.Label labelFileNameTitle;
        private System.Windows.Forms.Label labelDuration;
        private System.Windows.Forms.GroupBox groupBoxTaskInfo;
        private System.Windows.Forms.Label labelEndTimeTitle;
        private System.Windows.Forms.Label labelBeginTimeTitle;
        private System.Windows.Forms.Label labelSelectionDurationTitle;
        private System.Windows.Forms.Label labelSelectionDuration;
        private System.Windows.Forms.Button buttonModify;
        private System.Windows.Forms.Button buttonCancel;
        private System.Data.Entity.Core.EntityClient.EntityCommand entityCommand1;
        private RendaVik.TNumEditBox tNumEditBoxEndTime;
        private RendaVik.TNumEditBox tNumEditBoxBeginTime;
        private System.Windows.Forms.Label labelEndTimeUnit;
        private System.Windows.Forms.Label labelBeginTimeUnit;
        private System.Windows.Forms.Label labelBeginTimeDisplay;
        private System.Windows.Forms.Label labelEndTimeDisplay;
        private System.Windows.Forms.Label labelDurationTitle;
        private System.Windows.Forms.ImageList imageListPlayer1X;
        private System.Windows.Forms.ImageList imageListPlayer1Dot5X;
        private System.Windows.Forms.ImageList imageListPlayer2X;
    }
}
