using System;
using System.Windows.Forms;

namespace V2AConverter
{
    /// <summary>
    /// Asks for the custom bit rate in kbps; _bit_rate is set only on OK.
    /// </summary>
    public partial class FormCustomAudioBitRate : Form
    {
        public int _bit_rate = 128;

        public FormCustomAudioBitRate()
        {
            InitializeComponent();
        }

        private void FormCustomAudioBitRate_Load(object sender, EventArgs e)
        {
            this.numericUpDownValue.Value = Math.Max(this.numericUpDownValue.Minimum, Math.Min(this.numericUpDownValue.Maximum, _bit_rate));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _bit_rate = (int)this.numericUpDownValue.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
