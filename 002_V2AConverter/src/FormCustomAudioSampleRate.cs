using System;
using System.Windows.Forms;

namespace V2AConverter
{
    /// <summary>
    /// Asks for the custom sample rate in Hz; _sample_rate is set only on OK.
    /// </summary>
    public partial class FormCustomAudioSampleRate : Form
    {
        public int _sample_rate = 44100;

        public FormCustomAudioSampleRate()
        {
            InitializeComponent();
        }

        private void FormCustomAudioSampleRate_Load(object sender, EventArgs e)
        {
            this.numericUpDownValue.Value = Math.Max(this.numericUpDownValue.Minimum, Math.Min(this.numericUpDownValue.Maximum, _sample_rate));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _sample_rate = (int)this.numericUpDownValue.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
