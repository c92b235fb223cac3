using System;
using System.Windows.Forms;

namespace V2AConverter
{
    /// <summary>
    /// Shows the result of a batch. Yes opens the output folder, No closes.
    /// </summary>
    public partial class FormConverResultMessageBox : Form
    {
        public string _message = "";

        public FormConverResultMessageBox()
        {
            InitializeComponent();
        }

        private void FormConverResultMessageBox_Load(object sender, EventArgs e)
        {
            this.Text = CGTAppCommon2.GetInstance().GetAppCaption();
            this.textBoxMessage.Text = _message.Replace("\n", Environment.NewLine);
        }
    }
}
