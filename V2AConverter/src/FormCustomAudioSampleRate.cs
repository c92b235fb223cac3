namespace V2AConverter
{
    /// <summary>
    /// Asks for the custom sample rate in Hz; _sample_rate changes only on OK.
    /// </summary>
    public class FormCustomAudioSampleRate : FormCustomAudioNumber
    {
        public FormCustomAudioSampleRate() : base("Custom Sample Rate", "Hz", 1000, 384000, 44100)
        {
        }

        public int _sample_rate
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
