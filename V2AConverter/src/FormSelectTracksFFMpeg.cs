/*
 * A dialog that shows one checkbox per audio stream of a file and hands back the checked ones. The
 * caller sets both public fields before showing it. Load reads them, and only OK writes the array
 * back, so Cancel leaves the caller's array as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RendaVik;

namespace V2AConverter
{
    /// <summary>
    /// Lists the audio streams of _full_filename and returns the checked ones in
    /// _array_selected_tracks (their index among the audio streams). None checked means all.
    /// </summary>
    public partial class FormSelectTracksFFMpeg : Form
    {
        public string _full_filename = "";
        /// <summary>
        /// Zero-based stream indices, so index 0 appears as "Audio track 1". Starting empty means
        /// no entry is pre-checked.
        /// </summary>
        public int[] _array_selected_tracks = new int[0];

        public FormSelectTracksFFMpeg()
        {
            InitializeComponent();
        }

        private void FormSelectTracksFFMpeg_Load(object sender, EventArgs e)
        {
            this.Text = CGTCommon3.GetFilenameInFullFilename(_full_filename);

            int stream_count = 0;
            int audio_stream_count = 0;
            int video_stream_count = 0;
            // Only the audio count is used. If it stays at 0, the list is empty and OK returns an
            // empty array.
            CGTVideoInfoDLL_X64.GetStreamCount(_full_filename, ref stream_count, ref audio_stream_count, ref video_stream_count);

            for (int i = 0; i < audio_stream_count; i++)
            {
                // Items are added in stream order, so a list position equals an audio stream
                // index. For example, a stored 2 pre-checks "Audio track 3".
                this.checkedListBoxTracks.Items.Add(string.Format("Audio track {0}", i + 1), _array_selected_tracks.Contains(i));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<int> selected = new List<int>();
            foreach (int index in this.checkedListBoxTracks.CheckedIndices)
            {
                selected.Add(index);
            }
            _array_selected_tracks = selected.ToArray();
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
