/*
 * Runs the registration dialog, which has a buy/renew button, a tab for registering or
 * unregistering with a name and code, and a tab for member login. All persistent state lives in
 * the CGTAppCommon2 and CGTParseDB2 singletons. The form keeps no state of its own: after every
 * action that changes registration or login, EnableForm re-reads that state and sets texts,
 * enabled flags and the selected tab to match. On load, ReloadUI picks the button icon for the
 * current DPI, and then EnableForm lays out the initial state.
 */
using RendaVik;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace V2AConverter
{
    public partial class FormRegisterGB : Form
    {
        public FormRegisterGB()
        {
            // Creates every control and wires the event handlers, so no handler or EnableForm call
            // can run before this.
            InitializeComponent();
        }

        private void FormRegisterGB_Load(object sender, EventArgs e)
        {
            // The icon is chosen first and the texts afterwards; neither step depends on the
            // other.
            ReloadUI();

            EnableForm();
        }

        private void ButtonLater_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so the dialog closes with
            // Cancel either way.
            Close();
        }

        /// <summary>
        /// One button serves two purposes, chosen by the stored registration state. If a code is
        /// already registered, it sends an online unregister request. Otherwise it validates the
        /// typed name and code locally and then either stores them or hands them to online
        /// validation. The handler is async void, so an exception from the awaited call is not
        /// caught here.
        /// </summary>
        private async void ButtonRegister_Click(object sender, EventArgs e)
        {
            if (CGTAppCommon2.GetInstance().IsRegisterByRegistrationCode())
            {
                // The unregister request is built entirely from stored configuration, not from the
                // text boxes, which EnableForm has filled and disabled in this state anyway.
                CGTUnRegRequest unregReqeust = new CGTUnRegRequest();

                int subProductID = CGTAppCommon2.GetInstance().GetSubProductID();
                int localVersionCode = CGTAppCommon2.GetInstance().GetLocalVersionCode();
                string machineCode = CGTAppCommon2.GetInstance().GetConfigMachineCode();
                string machineName = CGTAppCommon2.GetInstance().GetConfigMachineName();
                string registrationName = CGTAppCommon2.GetInstance().GetRegName();
                string registrationCode = CGTAppCommon2.GetInstance().GetRegCode();

                // Protocol version 2 is also what the online validation request below uses.
                unregReqeust.protocol_version = 2;
                unregReqeust.product_id = subProductID;
                unregReqeust.product_revision = localVersionCode;
                unregReqeust.reg_user = registrationName;
                unregReqeust.reg_code = registrationCode;
                unregReqeust.machine_code = machineCode;
                unregReqeust.machine_name = machineName;

                // Await resumes on the WinForms UI thread, so the MessageBox and EnableForm calls
                // after it touch controls from the right thread.
                CGTUnRegResponse reponse = await CGTParseDB2.GetInstance().OnlineUnRegAsync(unregReqeust);
                // A ResultCode of 0 counts as success: the stored name, code, RSA value and
                // encoded tick are overwritten with empty strings before the form is refreshed.
                if (reponse.ResultCode == 0)
                {
                    CGTAppCommon2.GetInstance().WriteRegName("");
                    CGTAppCommon2.GetInstance().WriteRegCode("");
                    CGTAppCommon2.GetInstance().WriteRegRSA("");
                    CGTAppCommon2.GetInstance().WriteRegEncodedTick("");

                    string msgCaption = CGTAppCommon2.GetInstance().GetAppCaption();
                    MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_UnReg_Successful"), msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Refreshes the form so that its fields and button text are re-read from the
                    // values just cleared.
                    EnableForm();
                }
                else
                {
                    string msgCaption = CGTAppCommon2.GetInstance().GetAppCaption();
                    // The server's message is appended to the localized prefix, and nothing stored
                    // is changed on failure.
                    MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_UnReg_Failed") + reponse.message, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                string name = textBoxRegistrationName.Text;
                string code = textBoxRegistrationCode.Text;

                // Trimming keeps stray spaces around pasted text from making a valid code fail
                // Is_Register.
                name = name.Trim();
                code = code.Trim();

                int verCode = 0;

                // Is_Register checks the pair offline and reports the edition through verCode;
                // verCode is only used when it returns true.
                bool exValue = CGTRegister.Is_Register(name, code, out verCode);

                if (exValue == false)
                {
                    string msgCaption = CGTAppCommon2.GetInstance().GetAppCaption();
                    MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_ErrorRegCode"), msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Maps edition to sub-product ID: standard gives 42, pro gives 11, enterprise
                    // gives 43, and any other value falls back to 11. For example, verCode equal
                    // to GT_VERSION_ENT stores 43. The initial 42 is overwritten in every branch.
                    int subProductID = 42;

                    if (verCode == CGTAppCommon2.GT_VERSION_STANDARD)
                    {
                        subProductID = 42;
                    }
                    else if (verCode == CGTAppCommon2.GT_VERSION_PRO)
                    {
                        subProductID = 11;
                    }
                    else if (verCode == CGTAppCommon2.GT_VERSION_ENT)
                    {
                        subProductID = 43;
                    }
                    else
                    {
                        subProductID = 11;
                    }

                    // This is written before the service-type branch because the online path reads
                    // it back through GetSubProductID.
                    CGTAppCommon2.GetInstance().WriteSubProductID(subProductID);

                    bool bNewService = CGTAppCommon2.GetInstance().IsNewServiceTypeUser(name);

                    if (bNewService == false)
                    {
                        // Users of the older service type are registered purely locally, with no
                        // network call.
                        CGTAppCommon2.GetInstance().WriteRegName(name);
                        CGTAppCommon2.GetInstance().WriteRegCode(code);

                        String msgCaption = CGTAppCommon2.GetInstance().GetAppCaption();
                        MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_RegistrationSuccessful"), msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Reads back the ID written just above, so the online request carries the
                        // edition that Is_Register found.
                        subProductID = CGTAppCommon2.GetInstance().GetSubProductID();
                        int localVersionCode = CGTAppCommon2.GetInstance().GetLocalVersionCode();
                        string machineCode = CGTAppCommon2.GetInstance().GetConfigMachineCode();
                        string machineName = CGTAppCommon2.GetInstance().GetConfigMachineName();

                        CGTOnlineValidateRequest request = new CGTOnlineValidateRequest();
                        request.protocol_version = 2;
                        request.product_id = subProductID;
                        request.product_revision = localVersionCode;
                        request.reg_user = name;
                        request.reg_code = code;
                        request.machine_code = machineCode;
                        request.machine_name = machineName;

                        // The request is passed in through the _request field; only an OK result
                        // from the dialog triggers a refresh of this form.
                        FormOnlineValidateDialog dlg = new FormOnlineValidateDialog();
                        dlg._request = request;
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            EnableForm();
                        }
                    }
                }
            }
        }

        private void ButtonLove_Click(object sender, EventArgs e)
        {
            // This matches the text EnableForm gives the button: unregistered users are sent to
            // the purchase page and registered ones to the renewal page.
            if (CGTAppCommon2.GetInstance().IsRegister() == false)
            {
                CGTAppCommon2.GetInstance().ShellForBuyNowFullUrl();
            }
            else
            {
                CGTAppCommon2.GetInstance().ShellForRenewUrl();
            }
        }

        /// <summary>
        /// Sets all registration UI from the current stored state in three independent passes: the
        /// buy/renew text, the code tab, and the member tab with its login buttons. When both code
        /// registration and a member license are present, the member tab wins because its selection
        /// runs later.
        /// </summary>
        private void EnableForm()
        {
            // 1. 如已注册，则显示续费按钮，文字为"续费"
            //    否则显示购买按钮，文字为"购买"
            if (CGTAppCommon2.GetInstance().IsRegister())
            {
                string text = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_Renew");
                buttonLove.Text = text;
            }
            else
            {
                string text = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_BuyNow");
                buttonLove.Text = text;
            }

            // 2. 如果已用注册码注册，则显示 “取消注册”
            if (CGTAppCommon2.GetInstance().IsRegisterByRegistrationCode())
            {
                string name = CGTAppCommon2.GetInstance().GetRegName();
                string code = CGTAppCommon2.GetInstance().GetRegCode();
                textBoxRegistrationName.Text = name;
                textBoxRegistrationCode.Text = code;
                // The stored name and code are shown read-only, since in this state the register
                // button means unregister.
                textBoxRegistrationName.Enabled = false;
                textBoxRegistrationCode.Enabled = false;

                string text = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_UnReg");
                buttonRegister.Text = text;


                // 用户启用新服务，邮箱，则显示过期情况
                bool isNewServiceUser = CGTAppCommon2.GetInstance().IsNewServiceTypeUser(name);
                if (isNewServiceUser == true)
                {
                    // The expiry tick is stored encoded. If the decoded text does not parse as a
                    // long, the expiry label is left as it was.
                    string encodedValue = CGTAppCommon2.GetInstance().GetRegEncodedTick();
                    string tickValue = CGTRSAParseCommunication.Decode(encodedValue);

                    long tick = 0;
                    if (long.TryParse(tickValue, out tick))
                    {
                        // The tick is widened to double only because ConvertIntDateTime takes a
                        // double.
                        DateTime expireTime = CGTCommon3.ConvertIntDateTime((double)tick);
                        string formatedTime = CGTCommon3.GetFormatDateTime(expireTime);

                        string expire = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_Format_RegCodeExprirationDateTime"), formatedTime);
                        labelExprirationInfo.Text = expire;
                    }
                }

                tabControlRegistration.SelectedTab = tabPageRegistrationCode;
            }
            else
            {
                // Clearing also wipes anything the user had typed, so after a successful
                // unregister the boxes come back empty and editable.
                textBoxRegistrationName.Text = "";
                textBoxRegistrationCode.Text = "";
                textBoxRegistrationName.Enabled = true;
                textBoxRegistrationCode.Enabled = true;

                string text = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_Register");
                buttonRegister.Text = text;
            }

            // This check is independent of the code-registration branch above, so it can override
            // the tab that branch selected.
            if (CGTAppCommon2.GetInstance().IsRegisterByMemberLicense())
            {
                string text = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_LicenseExpirationTime");
                // Unlike the code-registration tick, the member license tick is read already as a
                // number, with no decoding step.
                DateTime expireTime = CGTCommon3.ConvertIntDateTime((double)CGTAppCommon2.GetInstance().GetMemberLicenseTick());
                string formattedTime = CGTCommon3.GetFormatDateTime(expireTime);
                string msg = string.Format(text, formattedTime);
                labelMemberLicenseNotice.Text = msg;

                tabControlRegistration.SelectedTab = tabPageRegistrationMember;
            }

            //   3. 未登录，显示登录、注册会员按钮
            //      已登录，显示退出、刷新授权按钮
            if (CGTParseDB2.GetInstance().IsLogin() == false)
            {
                string textLogin = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_Login");
                string textRegisterMember = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_RegisterNewMember");

                this.textBoxMemberUserName.Enabled = true;
                this.textBoxMemberPassword.Enabled = true;

                this.textBoxMemberUserName.Text = "";
                this.textBoxMemberPassword.Text = "";

                this.buttonMemberLogin.Text = textLogin;
                this.buttonReigsterNewMember.Text = textRegisterMember;
            }
            else
            {
                // The username is the one saved at login time, not one taken from the session.
                string username = CGTAppCommon2.GetInstance().GetSavedMemberUsername();

                string textLogout = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_Logout");
                string textRefreshLicense = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_RefreshLicense");

                this.textBoxMemberUserName.Text = username;
                this.textBoxMemberUserName.Enabled = false;
                this.textBoxMemberPassword.Enabled = false;

                this.buttonMemberLogin.Text = textLogout;
                this.buttonReigsterNewMember.Text = textRefreshLicense;
            }
        }

        private void timer_Tick(System.Object sender, System.EventArgs e)
        {
            // The designer sets the interval to 1000 ms, so each tick is one second.
            UpdateFreeToTryTimeInfo();
        }

        /// <summary>
        /// Splits the remaining trial time, in seconds, into days, hours, minutes and seconds. Each
        /// part is formatted with D2, which pads to at least two digits: 7 becomes "07" and 123
        /// stays "123".
        /// </summary>
        public void UpdateFreeToTryTimeInfo()
        {
            // 计算试用剩余时间
            long seconds = CGTAppCommon2.GetInstance().GetFreeToTryEffectiveTimeStamp();

            // The long is cast to ulong before the split.
            int days = (int)CGTCommon3.GetDaysInTotalSeconds((ulong)seconds);
            int hours = CGTCommon3.GetHoursInTotalSeconds((ulong)seconds);
            int minitues = CGTCommon3.GetMinituesInTotalSeconds((ulong)seconds);
            int secitues = CGTCommon3.GetSecondsInTotalSeconds((ulong)seconds);

            string strDay = string.Format("{0:D2}", days);
            string strHour = string.Format("{0:D2}", hours);
            string strMinitue = string.Format("{0:D2}", minitues);
            string strSecond = string.Format("{0:D2}", secitues);
        }

        private void buttonMemberCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When logged out, this opens the member sign-up page in the browser; when logged in, it
        /// opens the license refresh dialog and ignores its result.
        /// </summary>
        private void buttonReigsterNewMember_Click(object sender, EventArgs e)
        {
            // 1. 如未登录，则打开注册网页
            //    如已登录，则刷新授权
            if (!CGTParseDB2.GetInstance().IsLogin())
            {
                string url = "http://www.vendor-site.example/member/user_register.php";
                CGTCommon3.ShellForWeb(url);
            }
            else
            {
                FormOnlineRefreshLicenseDialog dlg = new FormOnlineRefreshLicenseDialog();

                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles between login and logout depending on the current session.
        /// </summary>
        private async void buttonMemberLogin_Click(object sender, EventArgs e)
        {
            if (!CGTParseDB2.GetInstance().IsLogin())
            {
                //         2. 如果未登录，执行登录操作
                string strUsername = textBoxMemberUserName.Text;
                string password = textBoxMemberPassword.Text;

                try
                {
                    // Exceptions from login are shown as a message rather than thrown. Success is
                    // judged afterwards by IsLogin, not by this call completing.
                    await CGTParseDB2.GetInstance().UserLoginAsync(strUsername, password);
                }
                catch (Exception ex)
                {
                    CGTAppCommon2.GetInstance().ShowMessage(ex.Message);
                }

                if (CGTParseDB2.GetInstance().IsLogin())
                {
                    // The username is saved only after a confirmed login, so EnableForm's
                    // logged-in branch can display it.
                    CGTAppCommon2.GetInstance().WriteSavedMemberUsername(strUsername);

                    EnableForm();

                    // A license refresh follows straight after login so the member license state
                    // can be fetched; its dialog result is not checked.
                    FormOnlineRefreshLicenseDialog dlg = new FormOnlineRefreshLicenseDialog();

                    dlg.ShowDialog();
                }
            }
            else
            {
                // Logout is not wrapped in try, unlike login.
                await CGTParseDB2.GetInstance().UserLogoutAsync();

                EnableForm();

                // Clears the member license flag and tick and resets the active product ID to 0.
                // These writes come after EnableForm has already run.
                CGTAppCommon2.GetInstance().WriteMemberIsLicense(false);
                CGTAppCommon2.GetInstance().WriteMemberLicenseEncodedTick("");
                CGTAppCommon2.GetInstance().WriteMemberActiveProductID(0);
            }
        }


        /// <summary>
        /// Would reload the icon on a DPI change, but nothing hooks it: Mono's forms have no
        /// DpiChanged event.
        /// </summary>
        private void FormRegisterGB_DpiChanged(object sender, DpiChangedEventArgs e)
        {
            ReloadUI();
        }

        void ReloadUI()
        {
            // Picks the coffee icon by DPI level: 1x uses 32x32, 1.5x uses 48x48, 2x uses 64x64,
            // and any other level also uses 64x64.
            int level = CGTCommon3.GetDPIScaleLevel(this);

            if (level == CGTCommon3.GT_DPI_SCALE_LEVEL1X)
            {
                buttonLove.Image = V2AConverter.Properties.Resources.icon_coffe32x32;
            }
            else if (level == CGTCommon3.GT_DPI_SCALE_LEVEL1DOT5X)
            {
                buttonLove.Image = V2AConverter.Properties.Resources.icon_coffe48x48;
            }
            else if (level == CGTCommon3.GT_DPI_SCALE_LEVEL2X)
            {
                buttonLove.Image = V2AConverter.Properties.Resources.icon_coffe64x64;
            }
            else
            {
                buttonLove.Image = V2AConverter.Properties.Resources.icon_coffe64x64;
            }
        }
    }
}
