/*
 * Names FFmpeg's sample format numbers as integer constants for the converter's sample-format
 * setter.
 */
namespace RendaVik
{
    /// <summary>
    /// FFmpeg's AVSampleFormat values, handed on to the converter as they are.
    /// </summary>
    public class CGTSampleFormat
    {
        public const int AV_SAMPLE_FMT_NONE = -1;
        public const int AV_SAMPLE_FMT_U8 = 0;
        public const int AV_SAMPLE_FMT_S16 = 1;
        public const int AV_SAMPLE_FMT_S32 = 2;
        public const int AV_SAMPLE_FMT_FLT = 3;
        public const int AV_SAMPLE_FMT_DBL = 4;
        /// <summary>
        /// Values 5 to 9 are the planar forms of 0 to 4 in the same order; 10 and 11 are the packed
        /// and planar 64-bit integer forms.
        /// </summary>
        public const int AV_SAMPLE_FMT_U8P = 5;
        public const int AV_SAMPLE_FMT_S16P = 6;
        public const int AV_SAMPLE_FMT_S32P = 7;
        public const int AV_SAMPLE_FMT_FLTP = 8;
        public const int AV_SAMPLE_FMT_DBLP = 9;
        public const int AV_SAMPLE_FMT_S64 = 10;
        public const int AV_SAMPLE_FMT_S64P = 11;
    }
}
