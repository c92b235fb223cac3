using System.Collections.Generic;

namespace V2AConverter
{
    /// <summary>
    /// One queued source file: its ranges to cut and the audio streams the user picked (empty for
    /// all of them).
    /// </summary>
    public class CGTV2VTask
    {
        public string _strFullFilename = "";
        public List<CGTCutTask> _listCutTask = new List<CGTCutTask>();
        public int[] _arrayUserSelectedTrackIndex = new int[0];
    }

    /// <summary>
    /// A range of the source in seconds.
    /// </summary>
    public class CGTCutTask
    {
        public double _doubleBeginTime;
        public double _doubleEndTime;
    }
}
