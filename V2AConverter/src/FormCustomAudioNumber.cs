/*
 * Base dialog that asks for one bounded integer. Subclasses pass the title, unit, range and
 * default to the constructor. Load clamps the stored value into that range, and only OK copies the
 * spinner back.
 */
using System;
using System.Windows.Forms;

namespace V2AConverter
{
    /// <summary>
    /// Asks for one number, a custom sample rate or bit rate; the value changes only on OK.
    /// </summary>
    public partial class FormCustomAudioNumber : Form
    {
        protected int _value;

        protected FormCustomAudioNumber(string strTitle, string strUnit, int iMinimum, int iMaximum, int iValue)
        {
            InitializeComponent();
            this.Text = strTitle;
            this.labelUnit.Text = strUnit;
            this.numericUpDownValue.Minimum = iMinimum;
            this.numericUpDownValue.Maximum = iMaximum;
            _value = iValue;
        }

        private void FormCustomAudioNumber_Load(object sender, EventArgs e)
        {
            // Clamping keeps an out-of-range stored value off the spinner. For example, 700 with a
            // maximum of 640 shows as 640.
            this.numericUpDownValue.Value = Math.Max(this.numericUpDownValue.Minimum, Math.Min(this.numericUpDownValue.Maximum, _value));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _value = (int)this.numericUpDownValue.Value;
            // Cancel never reaches this handler, so _value keeps its earlier value.
            this.DialogResult = DialogResult.OK;
        }
    }
}
