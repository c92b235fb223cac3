/*
 * A modal dialog that loads the two stored settings into check boxes on each opening. OK saves
 * both and closes with OK. Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;

namespace V2AConverter
{
    /// <summary>
    /// The two settings the program reads: the automatic update check and sending usage data.
    /// </summary>
    public partial class FormSettings : Form
    {
        public FormSettings()
        {
            InitializeComponent();
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            this.checkBoxAutoUpdate.Checked = CGTAppCommon2.GetInstance().GetConfigIsAutoUpdate();
            this.checkBoxAllowSendUsageData.Checked = CGTAppCommon2.GetInstance().GetConfigAllowSendUsageData();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Both values are written even when unchanged. This happens before DialogResult closes
            // the form.
            CGTAppCommon2.GetInstance().SaveConfigIsAutoUpdate(this.checkBoxAutoUpdate.Checked);
            CGTAppCommon2.GetInstance().SaveConfigIsAllowSendUsageData(this.checkBoxAllowSendUsageData.Checked);
            this.DialogResult = DialogResult.OK;
        }
    }
}
