namespace V2AConverter
{
    partial class FormRegisterGB
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegisterGB));
            this.groupBoxTalk = new System.Windows.Forms.GroupBox();
            this.labelLimitationFooter = new System.Windows.Forms.Label();
            this.labelLimitation = new System.Windows.Forms.Label();
            this.labelLimitationTitle = new System.Windows.Forms.Label();
            this.labelTalk = new System.Windows.Forms.Label();
            this.labelWhy = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxBuyNow = new System.Windows.Forms.GroupBox();
            this.buttonLove = new System.Windows.Forms.Button();
            this.labelLove = new System.Windows.Forms.Label();
            this.tabControlRegistration = new System.Windows.Forms.TabControl();
            this.tabPageRegistrationCode = new System.Windows.Forms.TabPage();
            this.labelExprirationInfo = new System.Windows.Forms.Label();
            this.buttonLater = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.textBoxRegistrationCode = new System.Windows.Forms.TextBox();
            this.textBoxRegistrationName = new System.Windows.Forms.TextBox();
            this.labelRegistrationCode = new System.Windows.Forms.Label();
            this.labelRegistrationName = new System.Windows.Forms.Label();
            this.tabPageRegistrationMember = new System.Windows.Forms.TabPage();
            this.buttonMemberLogin = new System.Windows.Forms.Button();
            this.labelMemberLicenseNotice = new System.Windows.Forms.Label();
            this.buttonMemberCancel = new System.Windows.Forms.Button();
            this.buttonReigsterNewMember = new System.Windows.Forms.Button();
            this.textBoxMemberPassword = new System.Windows.Forms.TextBox();
            this.textBoxMemberUserName = new System.Windows.Forms.TextBox();
            this.labelMemberPassword = new System.Windows.Forms.Label();
            this.labelMemberUsername = new System.Windows.Forms.Label();
            this.groupBoxTalk.SuspendLayout();
            this.groupBoxBuyNow.SuspendLayout();
            this.tabControlRegistration.SuspendLayout();
            this.tabPageRegistrationCode.SuspendLayout();
            this.tabPageRegistrationMember.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTalk
            // 
            this.groupBoxTalk.Controls.Add(this.labelLimitationFooter);
            this.groupBoxTalk.Controls.Add(this.labelLimitation);
            this.groupBoxTalk.Controls.Add(this.labelLimitationTitle);
            this.groupBoxTalk.Controls.Add(this.labelTalk);
            resources.ApplyResources(this.groupBoxTalk, "groupBoxTalk");
            this.groupBoxTalk.Name = "groupBoxTalk";
            this.groupBoxTalk.TabStop = false;
            // 
            // labelLimitationFooter
            // 
            resources.ApplyResources(this.labelLimitationFooter, "labelLimitationFooter");
            this.labelLimitationFooter.Name = "labelLimitationFooter";
            // 
            // labelLimitation
            // 
            resources.ApplyResources(this.labelLimitation, "labelLimitation");
            this.labelLimitation.ForeColor = System.Drawing.Color.Red;
            this.labelLimitation.Name = "labelLimitation";
            // 
            // labelLimitationTitle
            // 
            resources.ApplyResources(this.labelLimitationTitle, "labelLimitationTitle");
            this.labelLimitationTitle.Name = "labelLimitationTitle";
            // 
            // labelTalk
            // 
            resources.ApplyResources(this.labelTalk, "labelTalk");
            this.labelTalk.Name = "labelTalk";
            // 
            // labelWhy
            // 
            resources.ApplyResources(this.labelWhy, "labelWhy");
            this.labelWhy.Name = "labelWhy";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // groupBoxBuyNow
            // 
            this.groupBoxBuyNow.Controls.Add(this.buttonLove);
            this.groupBoxBuyNow.Controls.Add(this.labelLove);
            resources.ApplyResources(this.groupBoxBuyNow, "groupBoxBuyNow");
            this.groupBoxBuyNow.Name = "groupBoxBuyNow";
            this.groupBoxBuyNow.TabStop = false;
            // 
            // buttonLove
            // 
            resources.ApplyResources(this.buttonLove, "buttonLove");
            this.buttonLove.Image = global::V2AConverter.Properties.Resources.icon_coffe32x32;
            this.buttonLove.Name = "buttonLove";
            this.buttonLove.UseVisualStyleBackColor = true;
            this.buttonLove.Click += new System.EventHandler(this.ButtonLove_Click);
            // 
            // labelLove
            // 
            resources.ApplyResources(this.labelLove, "labelLove");
            this.labelLove.Name = "labelLove";
            // 
            // tabControlRegistration
            // 
            this.tabControlRegistration.Controls.Add(this.tabPageRegistrationCode);
            this.tabControlRegistration.Controls.Add(this.tabPageRegistrationMember);
            resources.ApplyResources(this.tabControlRegistration, "tabControlRegistration");
            this.tabControlRegistration.Name = "tabControlRegistration";
            this.tabControlRegistration.SelectedIndex = 0;
            // 
            // tabPageRegistrationCode
            // 
            this.tabPageRegistrationCode.Controls.Add(this.labelExprirationInfo);
            this.tabPageRegistrationCode.Controls.Add(this.buttonLater);
            this.tabPageRegistrationCode.Controls.Add(this.buttonRegister);
            this.tabPageRegistrationCode.Controls.Add(this.textBoxRegistrationCode);
            this.tabPageRegistrationCode.Controls.Add(this.textBoxRegistrationName);
            this.tabPageRegistrationCode.Controls.Add(this.labelRegistrationCode);
            this.tabPageRegistrationCode.Controls.Add(this.labelRegistrationName);
            resources.ApplyResources(this.tabPageRegistrationCode, "tabPageRegistrationCode");
            this.tabPageRegistrationCode.Name = "tabPageRegistrationCode";
            this.tabPageRegistrationCode.UseVisualStyleBackColor = true;
            // 
            // labelExprirationInfo
            // 
            resources.ApplyResources(this.labelExprirationInfo, "labelExprirationInfo");
            this.labelExprirationInfo.Name = "labelExprirationInfo";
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
            // tabPageRegistrationMember
            // 
            this.tabPageRegistrationMember.Controls.Add(this.buttonMemberLogin);
            this.tabPageRegistrationMember.Controls.Add(this.labelMemberLicenseNotice);
            this.tabPageRegistrationMember.Controls.Add(this.buttonMemberCancel);
            this.tabPageRegistrationMember.Controls.Add(this.buttonReigsterNewMember);
            this.tabPageRegistrationMember.Controls.Add(this.textBoxMemberPassword);
            this.tabPageRegistrationMember.Controls.Add(this.textBoxMemberUserName);
            this.tabPageRegistrationMember.Controls.Add(this.labelMemberPassword);
            this.tabPageRegistrationMember.Controls.Add(this.labelMemberUsername);
            resources.ApplyResources(this.tabPageRegistrationMember, "tabPageRegistrationMember");
            this.tabPageRegistrationMember.Name = "tabPageRegistrationMember";
            this.tabPageRegistrationMember.UseVisualStyleBackColor = true;
            // 
            // buttonMemberLogin
            // 
            resources.ApplyResources(this.buttonMemberLogin, "buttonMemberLogin");
            this.buttonMemberLogin.Name = "buttonMemberLogin";
            this.buttonMemberLogin.UseVisualStyleBackColor = true;
            this.buttonMemberLogin.Click += new System.EventHandler(this.buttonMemberLogin_Click);
            // 
            // labelMemberLicenseNotice
            // 
            resources.ApplyResources(this.labelMemberLicenseNotice, "labelMemberLicenseNotice");
            this.labelMemberLicenseNotice.Name = "labelMemberLicenseNotice";
            // 
            // buttonMemberCancel
            // 
            this.buttonMemberCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonMemberCancel, "buttonMemberCancel");
            this.buttonMemberCancel.Name = "buttonMemberCancel";
            this.buttonMemberCancel.UseVisualStyleBackColor = true;
            this.buttonMemberCancel.Click += new System.EventHandler(this.buttonMemberCancel_Click);
            // 
            // buttonReigsterNewMember
            // 
            resources.ApplyResources(this.buttonReigsterNewMember, "buttonReigsterNewMember");
            this.buttonReigsterNewMember.Name = "buttonReigsterNewMember";
            this.buttonReigsterNewMember.UseVisualStyleBackColor = true;
            this.buttonReigsterNewMember.Click += new System.EventHandler(this.buttonReigsterNewMember_Click);
            // 
            // textBoxMemberPassword
            // 
            resources.ApplyResources(this.textBoxMemberPassword, "textBoxMemberPassword");
            this.textBoxMemberPassword.Name = "textBoxMemberPassword";
            // 
            // textBoxMemberUserName
            // 
            resources.ApplyResources(this.textBoxMemberUserName, "textBoxMemberUserName");
            this.textBoxMemberUserName.Name = "textBoxMemberUserName";
            // 
            // labelMemberPassword
            // 
            resources.ApplyResources(this.labelMemberPassword, "labelMemberPassword");
            this.labelMemberPassword.Name = "labelMemberPassword";
            // 
            // labelMemberUsername
            // 
            resources.ApplyResources(this.labelMemberUsername, "labelMemberUsername");
            this.labelMemberUsername.Name = "labelMemberUsername";
            // 
            // FormRegisterGB
            // 
            this.AcceptButton = this.buttonLove;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlRegistration);
            this.Controls.Add(this.groupBoxBuyNow);
            this.Controls.Add(this.labelWhy);
            this.Controls.Add(this.groupBoxTalk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegisterGB";
            this.Load += new System.EventHandler(this.FormRegisterGB_Load);
            this.groupBoxTalk.ResumeLayout(false);
            this.groupBoxBuyNow.ResumeLayout(false);
            this.tabControlRegistration.ResumeLayout(false);
            this.tabPageRegistrationCode.ResumeLayout(false);
            this.tabPageRegistrationCode.PerformLayout();
            this.tabPageRegistrationMember.ResumeLayout(false);
            this.tabPageRegistrationMember.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTalk;
        private System.Windows.Forms.Label labelTalk;
        private System.Windows.Forms.Label labelWhy;
        private System.Windows.Forms.Label labelLimitationTitle;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.GroupBox groupBoxBuyNow;
        private System.Windows.Forms.Button buttonLove;
        private System.Windows.Forms.Label labelLove;
        private System.Windows.Forms.Label labelLimitationFooter;
        private System.Windows.Forms.Label labelLimitation;
        private System.Windows.Forms.TabControl tabControlRegistration;
        private System.Windows.Forms.TabPage tabPageRegistrationCode;
        private System.Windows.Forms.Label labelExprirationInfo;
        private System.Windows.Forms.Button buttonLater;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.TextBox textBoxRegistrationCode;
        private System.Windows.Forms.TextBox textBoxRegistrationName;
        private System.Windows.Forms.Label labelRegistrationCode;
        private System.Windows.Forms.Label labelRegistrationName;
        private System.Windows.Forms.TabPage tabPageRegistrationMember;
        private System.Windows.Forms.Button buttonMemberLogin;
        private System.Windows.Forms.Label labelMemberLicenseNotice;
        private System.Windows.Forms.Button buttonMemberCancel;
        private System.Windows.Forms.Button buttonReigsterNewMember;
        private System.Windows.Forms.TextBox textBoxMemberPassword;
        private System.Windows.Forms.TextBox textBoxMemberUserName;
        private System.Windows.Forms.Label labelMemberPassword;
        private System.Windows.Forms.Label labelMemberUsername;
    }
}
