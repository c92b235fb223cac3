/*
 * Dialog that fetches the latest subscription license online and reports progress in a rich text
 * box. The request is built and sent from the first Paint event rather than from Load, so the
 * window is already on screen with the start message while the await runs. On a zero ResultCode
 * the response's license fields are stored through CGTAppCommon2, and the expiration date, read
 * back from that stored tick, is appended with a success line. Any other code appends the network
 * error text and the server message.
 */
using RendaVik;
using System;
using System.Windows.Forms;

namespace V2AConverter
{
    public partial class FormOnlineRefreshLicenseDialog : Form
    {
        /// <summary>
        /// Guards the Paint handler so the request is sent once per showing; Load resets it to
        /// true.
        /// </summary>
        bool _bIsFirstShow = true;
        public FormOnlineRefreshLicenseDialog()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing reports OK, replacing the Cancel result the designer assigns to this button.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void FormOnlineRefreshLicenseDialog_Load(object sender, EventArgs e)
        {
            _bIsFirstShow = true;
        }

        private async void FormOnlineRefreshLicenseDialog_Paint(object sender, PaintEventArgs e)
        {
            if (_bIsFirstShow)
            {
                // Cleared before the await, so further Paint events while the request is pending
                // do not start a second one.
                _bIsFirstShow = false;
                string strMsgStart = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_OnlineRefreshLicenseStart");
                string strMsgNetworkError = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_OnlineRefreshLicenseNetworkError");
                string strMsgSuccessful = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_OnlineRefreshLicenseSuccess");

                string strMsgExpirationTimeFormat = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_OnlineRefreshLicenseExpirationTimeFormat");


                this.richTextBoxResult.Text = strMsgStart;

                int product_id = CGTAppCommon2.GetInstance().GetProductID();
                int product_group_id = CGTAppCommon2.GetInstance().GetProductGroupID();
                int product_revision = CGTAppCommon2.GetInstance().GetLocalVersionCode();

                string machine_code = CGTAppCommon2.GetInstance().GetConfigMachineCode();
                string machine_name = CGTAppCommon2.GetInstance().GetConfigMachineName();

                //先查询在线订阅
                CGTOnlineRefreshLicenseRequest request = new CGTOnlineRefreshLicenseRequest();
                // The request carries protocol version 2 together with the product and machine
                // identity from the configuration and the logged-in user's token and name from
                // CGTParseDB2.
                request.protocol_version = 2;
                request.product_id = product_id;
                request.product_revision = product_revision;
               
                request.machine_code = machine_code;
                request.machine_name = machine_name;
                request.product_group_id = product_group_id;

                request.user_token = CGTParseDB2.GetInstance().GetLoginUserSessionToken();
                request.username = CGTParseDB2.GetInstance().GetLoginUserUsername();
                if (request != null)
                {
                    CGTOnlineRefreshLicenseResponse response = await CGTParseDB2.GetInstance().GetLastLicensePCAsync(request, false);
                    if (response.ResultCode == 0)
                    {
                        //在老会员激活中，是批量激活，包括了会员被修改为离线会员，所以在这里要重新检测是在线会员
                        CGTAppCommon2.GetInstance().WriteMemberIsLicense(true);
                        CGTAppCommon2.GetInstance().WriteMemberLicenseEncodedTick(response.tick);
                      
                        CGTAppCommon2.GetInstance().WriteMemberActiveProductID(response.active_product_id);
                        CGTAppCommon2.GetInstance().WriteMemberLicenseRSA(response.rsa);

                        // The member flag, tick, active product ID and RSA are all written first,
                        // because the expiration text is formatted from GetMemberLicenseTick
                        // rather than directly from response.tick.
                        String strExpirationTime = CGTCommon3.GetFormatDateTime(CGTCommon3.ConvertIntDateTime(CGTAppCommon2.GetInstance().GetMemberLicenseTick()));
                        // The localized format string receives the formatted date as its {0}
                        // argument.
                        String strMsg = String.Format(strMsgExpirationTimeFormat, strExpirationTime);

                        this.richTextBoxResult.Text = this.richTextBoxResult.Text + "\r\n\r\n" + strMsg;

                        this.richTextBoxResult.Text = this.richTextBoxResult.Text + "\r\n\r\n" + strMsgSuccessful;//"已经取得最新的订阅!";
                    }
                    else
                    {
                      
                        // The server message follows the literal Error: with no separator, so the
                        // line reads the error text, then Error:, then response.message.
                        this.richTextBoxResult.Text = this.richTextBoxResult.Text + "\r\n\r\n" + strMsgNetworkError + "Error:" + response.message; //"网络在线取得订阅出错...";
                    }
                }

            }
        }
    }
}
