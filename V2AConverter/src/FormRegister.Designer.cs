namespace V2AConverter
{
    partial class FormRegister
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegister));
            this.groupBoxTalk = new System.Windows.Forms.GroupBox();
            this.labelBenefit = new System.Windows.Forms.Label();
            this.labelTalk = new System.Windows.Forms.Label();
            this.labelLimitation = new System.Windows.Forms.Label();
            this.groupBoxLove = new System.Windows.Forms.GroupBox();
            this.buttonLove = new System.Windows.Forms.Button();
            this.labelLove = new System.Windows.Forms.Label();
            this.labelWhy = new System.Windows.Forms.Label();
            this.groupBoxRegistration = new System.Windows.Forms.GroupBox();
            this.labelRegistrationFooter = new System.Windows.Forms.Label();
            this.labelRegistrationTitle = new System.Windows.Forms.Label();
            this.buttonLater = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.textBoxRegistrationCode = new System.Windows.Forms.TextBox();
            this.textBoxRegistrationName = new System.Windows.Forms.TextBox();
            this.labelRegistrationCode = new System.Windows.Forms.Label();
            this.labelRegistrationName = new System.Windows.Forms.Label();
            this.groupBoxTalk.SuspendLayout();
            this.groupBoxLove.SuspendLayout();
            this.groupBoxRegistration.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTalk
            // 
            this.groupBoxTalk.Controls.Add(this.labelBenefit);
            this.groupBoxTalk.Controls.Add(this.labelTalk);
            this.groupBoxTalk.Controls.Add(this.labelLimitation);
            resources.ApplyResources(this.groupBoxTalk, "groupBoxTalk");
            this.groupBoxTalk.Name = "groupBoxTalk";
            this.groupBoxTalk.TabStop = false;
            // 
            // labelBenefit
            // 
            resources.ApplyResources(this.labelBenefit, "labelBenefit");
            this.labelBenefit.Name = "labelBenefit";
            // 
            // labelTalk
            // 
            resources.ApplyResources(this.labelTalk, "labelTalk");
            this.labelTalk.Name = "labelTalk";
            // 
            // labelLimitation
            // 
            resources.ApplyResources(this.labelLimitation, "labelLimitation");
            this.labelLimitation.ForeColor = System.Drawing.Color.Red;
            this.labelLimitation.Name = "labelLimitation";
            // 
            // groupBoxLove
            // 
            this.groupBoxLove.Controls.Add(this.buttonLove);
            this.groupBoxLove.Controls.Add(this.labelLove);
            resources.ApplyResources(this.groupBoxLove, "groupBoxLove");
            this.groupBoxLove.Name = "groupBoxLove";
            this.groupBoxLove.TabStop = false;
            // 
            // buttonLove
            // 
            resources.ApplyResources(this.buttonLove, "buttonLove");
            this.buttonLove.Image = global::V2AConverter.Properties.Resources.icon_cart32x32;
            this.buttonLove.Name = "buttonLove";
            this.buttonLove.UseVisualStyleBackColor = true;
            this.buttonLove.Click += new System.EventHandler(this.ButtonLove_Click);
            // 
            // labelLove
            // 
            resources.ApplyResources(this.labelLove, "labelLove");
            this.labelLove.Name = "labelLove";
            // 
            // labelWhy
            // 
            resources.ApplyResources(this.labelWhy, "labelWhy");
            this.labelWhy.Name = "labelWhy";
            // 
            // groupBoxRegistration
            // 
            this.groupBoxRegistration.Controls.Add(this.labelRegistrationFooter);
            this.groupBoxRegistration.Controls.Add(this.labelRegistrationTitle);
            this.groupBoxRegistration.Controls.Add(this.buttonLater);
            this.groupBoxRegistration.Controls.Add(this.buttonRegister);
            this.groupBoxRegistration.Controls.Add(this.textBoxRegistrationCode);
            this.groupBoxRegistration.Controls.Add(this.textBoxRegistrationName);
            this.groupBoxRegistration.Controls.Add(this.labelRegistrationCode);
            this.groupBoxRegistration.Controls.Add(this.labelRegistrationName);
            resources.ApplyResources(this.groupBoxRegistration, "groupBoxRegistration");
            this.groupBoxRegistration.Name = "groupBoxRegistration";
            this.groupBoxRegistration.TabStop = false;
            // 
            // labelRegistrationFooter
            // 
            resources.ApplyResources(this.labelRegistrationFooter, "labelRegistrationFooter");
            this.labelRegistrationFooter.Name = "labelRegistrationFooter";
            // 
            // labelRegistrationTitle
            // 
            resources.ApplyResources(this.labelRegistrationTitle, "labelRegistrationTitle");
            this.labelRegistrationTitle.Name = "labelRegistrationTitle";
            // 
            // buttonLater
            // 
            this.buttonLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonLater, "buttonLater");
            this.buttonLater.Name = "buttonLater";
            this.buttonLater.UseVisualStyleBackColor = true;
            this.buttonLater.Click += new System.EventHandler(this.ButtonLater_Click);
            // 
            // buttonRegister
            // 
            resources.ApplyResources(this.buttonRegister, "buttonRegister");
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.ButtonRegister_Click);
            // 
            // textBoxRegistrationCode
            // 
            resources.ApplyResources(this.textBoxRegistrationCode, "textBoxRegistrationCode");
            this.textBoxRegistrationCode.Name = "textBoxRegistrationCode";
            // 
            // textBoxRegistrationName
            // 
            resources.ApplyResources(this.textBoxRegistrationName, "textBoxRegistrationName");
            this.textBoxRegistrationName.Name = "textBoxRegistrationName";
            // 
            // labelRegistrationCode
            // 
            resources.ApplyResources(this.labelRegistrationCode, "labelRegistrationCode");
            this.labelRegistrationCode.Name = "labelRegistrationCode";
            // 
            // labelRegistrationName
            // 
            resources.ApplyResources(this.labelRegistrationName, "labelRegistrationName");
            this.labelRegistrationName.Name = "labelRegistrationName";
            // 
            // FormRegister
            // 
            this.AcceptButton = this.buttonLove;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxRegistration);
            this.Controls.Add(this.labelWhy);
            this.Controls.Add(this.groupBoxLove);
            this.Controls.Add(this.groupBoxTalk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegister";
            this.Load += new System.EventHandler(this.FormRegister_Load);
            this.groupBoxTalk.ResumeLayout(false);
            this.groupBoxLove.ResumeLayout(false);
            this.groupBoxRegistration.ResumeLayout(false);
            this.groupBoxRegistration.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTalk;
        private System.Windows.Forms.Label labelBenefit;
        private System.Windows.Forms.Label labelTalk;
        private System.Windows.Forms.Label labelLimitation;
        private System.Windows.Forms.GroupBox groupBoxLove;
        private System.Windows.Forms.Button buttonLove;
        private System.Windows.Forms.Label labelLove;
        private System.Windows.Forms.Label labelWhy;
        private System.Windows.Forms.GroupBox groupBoxRegistration;
        private System.Windows.Forms.Label labelRegistrationFooter;
        private System.Windows.Forms.Label labelRegistrationTitle;
        private System.Windows.Forms.Button buttonLater;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.TextBox textBoxRegistrationCode;
        private System.Windows.Forms.TextBox textBoxRegistrationName;
        private System.Windows.Forms.Label labelRegistrationCode;
        private System.Windows.Forms.Label labelRegistrationName;
    }
}
