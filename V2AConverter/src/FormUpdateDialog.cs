/*
 * A dialog for a CGTVersion that the caller assigns to _gtVersion before showing it. Load fills
 * the caption, version label and notes. Each button then closes the dialog, after either opening
 * the download page or recording the version as ignored.
 */
using System;
using System.Windows.Forms;

using RendaVik;

namespace V2AConverter
{
    /// <summary>
    /// Tells of a newer version: Download opens its page, Ignore skips it in the automatic check.
    /// </summary>
    public partial class FormUpdateDialog : Form
    {
        public CGTVersion _gtVersion = new CGTVersion();

        public FormUpdateDialog()
        {
            InitializeComponent();
        }

        private void FormUpdateDialog_Load(object sender, EventArgs e)
        {
            this.Text = CGTAppCommon2.GetInstance().GetAppCaption();
            this.labelVersion.Text = string.Format("New version: {0}", _gtVersion.version_name);
            // A null update_info shows as empty. Bare \n breaks become the platform newline,
            // because a multiline TextBox does not break on \n alone.
            this.textBoxUpdateInfo.Text = (_gtVersion.update_info ?? "").Replace("\n", Environment.NewLine);
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            CGTCommon3.ShellForWeb(_gtVersion.download_url);
            this.Close();
        }

        private void buttonIgnore_Click(object sender, EventArgs e)
        {
            // Records the version code, not the display name, as the one to skip.
            CGTAppCommon2.GetInstance().WriteIgnoreVersionCode(_gtVersion.version_code);
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
