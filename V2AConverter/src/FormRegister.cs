/*
 * Runs the registration dialog: it checks and stores a name and code, clears a stored
 * registration, and opens a purchase or renewal link. On load, ReloadUI sets the cart icon size
 * and EnableForm sets the controls from the registration state held by the CGTAppCommon2
 * singleton. The register button works both ways: with no registration it checks the trimmed input
 * with CGTRegister.Is_Register and stores the product id, name and code; with a registration it
 * blanks the stored values and refreshes the form. The form keeps no registration fields of its
 * own and reads and writes everything through CGTAppCommon2.GetInstance().
 */
using System;
using System.Windows.Forms;

namespace V2AConverter
{
    public partial class FormRegister : Form
    {
        /// <summary>
        /// Picks the cart icon by DPI scale level: 1 gives 32x32, 2 gives 48x48, and 3 or any other
        /// level gives 64x64. It runs on load; nothing hooks DpiChanged, which Mono's forms lack.
        /// </summary>
        private void ReloadUI()
        {
            // The level is read from this form, so the icon follows the scale of the screen the
            // dialog is shown on.
            int nScale = RendaVik.CGTCommon3.GetDPIScaleLevel(this);
            if(RendaVik.CGTCommon3.GT_DPI_SCALE_LEVEL1X == nScale)
            {
                buttonLove.Image = V2AConverter.Properties.Resources.icon_cart32x32;
            }else if(RendaVik.CGTCommon3.GT_DPI_SCALE_LEVEL1DOT5X == nScale)
            {
                buttonLove.Image = V2AConverter.Properties.Resources.icon_cart48x48;
            }
            else if (RendaVik.CGTCommon3.GT_DPI_SCALE_LEVEL2X == nScale)
            {
                buttonLove.Image = V2AConverter.Properties.Resources.icon_cart64x64;
            }else
            {
                buttonLove.Image = V2AConverter.Properties.Resources.icon_cart64x64;
            }
        }
        public FormRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The icon is set before EnableForm; EnableForm changes only the button's text and enabled
        /// state, not its image.
        /// </summary>
        private void FormRegister_Load(object sender, EventArgs e)
        {
            ReloadUI();

            EnableForm();
        }
        private void ButtonLater_Click(object sender, EventArgs e)
        {
            // buttonLater also has DialogResult.Cancel, so a modal caller gets Cancel when the
            // dialog closes this way.
            this.Close();
        }

        private void ButtonBuyNow_Click(object sender, EventArgs e)
        {

        }

        private void ButtonRegister_Click(object sender, EventArgs e)
        {
            // The same button registers or unregisters, depending on the stored state; EnableForm
            // sets its caption to match.
            if (true == CGTAppCommon2.GetInstance().IsRegister())
            {
                // Unregistering clears all four stored values (name, code, RSA value and encoded
                // tick), not only the name and code.
                CGTAppCommon2.GetInstance().WriteRegName(String.Empty);
                CGTAppCommon2.GetInstance().WriteRegCode(String.Empty);
                CGTAppCommon2.GetInstance().WriteRegRSA(String.Empty);
                CGTAppCommon2.GetInstance().WriteRegEncodedTick(String.Empty);

                string strCaption = CGTAppCommon2.GetInstance().GetAppCaption();
                MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_UnReg_Successful")
                    , strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // EnableForm reads IsRegister again, so the controls show whatever state the
                // cleared values now give.
                EnableForm();

            }
            else
            {               
                string strRegName = textBoxRegistrationName.Text;
                string strRegCode = textBoxRegistrationCode.Text;

                // Input is trimmed before it is checked, so " ABC " is checked and stored as
                // "ABC".
                strRegName = strRegName.Trim();
                strRegCode = strRegCode.Trim();

                int nType = 0;
                // Is_Register also returns the edition in nType, which picks the sub-product id
                // below.
                if (false == RendaVik.CGTRegister.Is_Register(strRegName, strRegCode, out nType))
                {
                    string strCaption = CGTAppCommon2.GetInstance().GetAppCaption();
                    MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_ErrorRegCode")
                        , strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                }
                else
                {
                    int nProductid = 0;
                    // Example: nType equal to GT_VERSION_PRO stores 15; GT_VERSION_STANDARD or any
                    // unmatched type stores 1.
                    if (CGTAppCommon2.GT_VERSION_STANDARD == nType)
                    {
                        nProductid = 1;
                    }
                    else if (CGTAppCommon2.GT_VERSION_PRO == nType)
                    {
                        nProductid = 15;
                    }
                    else if(CGTAppCommon2.GT_VERSION_PRO == nType)
                    {
                        nProductid = 16;
                    }else
                    {
                        nProductid = 1;
                    }
                    CGTAppCommon2.GetInstance().WriteSubProductID(nProductid);
                    CGTAppCommon2.GetInstance().IsNewServiceTypeUser(strRegName);
                    CGTAppCommon2.GetInstance().WriteRegName(strRegName);
                    CGTAppCommon2.GetInstance().WriteRegCode(strRegCode);
                    string strCaption = CGTAppCommon2.GetInstance().GetAppCaption();
                    MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_RegistrationSuccessful")
                        , strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }

            }
        }

        private void ButtonLove_Click(object sender, EventArgs e)
        {
            // The link opened depends on the stored state: buy when unregistered, renew when
            // registered.
            if(false == CGTAppCommon2.GetInstance().IsRegister())
            {
                CGTAppCommon2.GetInstance().ShellForBuyNowFullUrl();
            }
            else
            {
                CGTAppCommon2.GetInstance().ShellForRenewUrl();
            }
        }

        private void EnableForm()
        {
            // Registered: the stored name and code are shown read-only, and buttonLove gets the
            // renew caption but is disabled, which also blocks it as the form's AcceptButton.
            if(true == CGTAppCommon2.GetInstance().IsRegister())
            {
                string strReggedName = CGTAppCommon2.GetInstance().GetRegName();
                string strReggedCode = CGTAppCommon2.GetInstance().GetRegCode();
                textBoxRegistrationName.Text = strReggedName;
                textBoxRegistrationCode.Text = strReggedCode;

                textBoxRegistrationName.Enabled = false;
                textBoxRegistrationCode.Enabled = false;

                string strTextBuyNow = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_Renew");
                string strRenew = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_UnReg");
                buttonLove.Text = strTextBuyNow;
                buttonRegister.Text = strRenew;

                buttonLove.Enabled = false;

            }else
            {
                // Unregistered: the boxes are emptied and enabled for new input, and buttonLove is
                // enabled for buying.
                textBoxRegistrationName.Text = String.Empty;
                textBoxRegistrationCode.Text = String.Empty;
                textBoxRegistrationName.Enabled = true;
                textBoxRegistrationCode.Enabled = true;
                buttonLove.Enabled = true;
                
                string strTextBuyNow = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_BuyNow");
                string strRegister = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_Register");

                buttonLove.Text = strTextBuyNow;
                buttonRegister.Text = strRegister;

            }
        }

        /// <summary>
        /// Repeats the icon choice from ReloadUI when it is invoked, using the current scale level.
        /// </summary>
        private void FormRegister_DpiChanged(object sender, DpiChangedEventArgs e)
        {
            ReloadUI();
        }
    }
}
