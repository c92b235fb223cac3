/*
 * Dialog that submits a registration request online and shows the outcome in a rich text box. The
 * caller assigns _request before showing it, and the first Paint event sends it asynchronously. On
 * a zero ResultCode the returned name, code, RSA and tick are stored through CGTAppCommon2 before
 * a success line is appended; otherwise the error text and server message are appended.
 */
using System;
using System.Windows.Forms;

using RendaVik;

namespace V2AConverter
{
    public partial class FormOnlineValidateDialog : Form
    {
        /// <summary>
        /// Set back to true on Load and cleared before the await, so one request is sent per
        /// showing even though Paint fires repeatedly.
        /// </summary>
        bool _bIsFirstShow = true;

        public CGTOnlineValidateRequest _request = null;
        public FormOnlineValidateDialog()
        {
            InitializeComponent();
        }

        private void FormOnlineValidateDialog_Load(object sender, EventArgs e)
        {
            _bIsFirstShow = true;
        }

        private async void FormOnlineValidateDialog_Paint(object sender, PaintEventArgs e)
        {
            if (_bIsFirstShow)
            {
                _bIsFirstShow = false;
                string strMsgOnlineValidateStart = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_OnlineValidateStart");
                string strMsgOnlineValidateNetworkError = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_OnlineValidateNetworkError");
                string strMsgRegistrationSuccessful = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_RegistrationSuccessful");
                this.richTextBoxResult.Text = strMsgOnlineValidateStart;
                // With no request assigned, only the start message is shown and nothing is sent.
                if (_request != null)
                {
 //在线验证，会自动启用验证码，如果验证码失败，会在提醒中提示
                    CGTOnlineValidateResponse response = await CGTParseDB2.GetInstance().OnlineValidateAsync(_request, true);
                    if (response.ResultCode == 0)
                    {
                        CGTAppCommon2.GetInstance().WriteRegName(response.reg_user);
                        CGTAppCommon2.GetInstance().WriteRegCode(response.reg_code);
                        CGTAppCommon2.GetInstance().WriteRegRSA(response.rsa);
                        CGTAppCommon2.GetInstance().WriteRegEncodedTick(response.tick);
                
                        this.richTextBoxResult.Text = this.richTextBoxResult.Text + "\r\n\r\n" + strMsgRegistrationSuccessful;//"已经在线注册成功!";
                    }
                    else
                    {
                        this.richTextBoxResult.Text = this.richTextBoxResult.Text + "\r\n\r\n" + strMsgOnlineValidateNetworkError + "Error:"+ response.message; //"网络在线注册出错...";
                    }
                }

            }
        }



        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // Closing reports OK whether or not validation succeeded, so the dialog result does
            // not reflect the outcome.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
