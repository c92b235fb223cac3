using System;
using System.Globalization;
using System.Windows.Forms;

namespace RendaVik
{
    /// <summary>
    /// A TextBox for numbers. Its Text always stays a number that the current culture parses,
    /// with at most DecimalLength decimals and a sign only when AllowNegative: other input is
    /// undone, and an emptied box reads 0. A text that is only the start of a number (a lone
    /// separator, "-" or "-.") stands while it is typed; it reads 0 and raises no TextChanged.
    /// </summary>
    public class TNumEditBox : TextBox
    {
        private string _strLastValid = "0";

        public bool AllowNegative { get; set; }
        public int DecimalLength { get; set; }

        public decimal Value
        {
            get
            {
                decimal value;
                decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
                return value;
            }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        private bool IsValidNumber(string text)
        {
            NumberStyles styles = NumberStyles.AllowDecimalPoint | (AllowNegative ? NumberStyles.AllowLeadingSign : NumberStyles.None);
            decimal value;
            if (!decimal.TryParse(text, styles, CultureInfo.CurrentCulture, out value))
            {
                return false;
            }
            int index = text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
            return index < 0 || text.Length - index - 1 <= DecimalLength;
        }

        private bool IsNumberStart(string text)
        {
            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            string separator = DecimalLength > 0 ? format.NumberDecimalSeparator : null;
            return text == separator || (AllowNegative && (text == format.NegativeSign || text == format.NegativeSign + separator));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (IsNumberStart(Text))
            {
                _strLastValid = Text;
                return;
            }
            if (!IsValidNumber(Text))
            {
                Text = Text.Length == 0 ? "0" : _strLastValid;
                SelectionStart = Text.Length;
                return;
            }
            _strLastValid = Text;
            base.OnTextChanged(e);
        }
    }
}
