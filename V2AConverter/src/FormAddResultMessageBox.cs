/*
 * Shows a caller-supplied message in a read-only text box, with the application caption as the
 * window title.
 */
using System;
using System.Windows.Forms;

namespace V2AConverter
{
    /// <summary>
    /// Lists the files that could not be added.
    /// </summary>
    public partial class FormAddResultMessageBox : Form
    {
        /// <summary>
        /// Set this before ShowDialog, because Load reads it only once.
        /// </summary>
        public string _message = "";

        public FormAddResultMessageBox()
        {
            InitializeComponent();
        }

        private void FormAddResultMessageBox_Load(object sender, EventArgs e)
        {
            this.Text = CGTAppCommon2.GetInstance().GetAppCaption();
            // Each bare "\n" becomes Environment.NewLine so the multiline text box breaks lines.
            this.textBoxMessage.Text = _message.Replace("\n", Environment.NewLine);
        }
    }
}
