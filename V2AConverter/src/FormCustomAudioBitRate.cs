namespace V2AConverter
{
    /// <summary>
    /// Asks for the custom bit rate in kbps; _bit_rate changes only on OK.
    /// </summary>
    public class FormCustomAudioBitRate : FormCustomAudioNumber
    {
        public FormCustomAudioBitRate() : base("Custom Bit Rate", "kbps", 8, 640, 128)
        {
        }

        public int _bit_rate
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
