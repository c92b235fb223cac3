/*
 * Dialog that lets the user edit the begin and end times of a cut task for one media file. The
 * caller fills _full_filename and _cut_task before showing it. Load reads the file's duration and
 * copies the task's times into the two numeric boxes; those assignments fire the TextChanged
 * handlers, which refresh the formatted time labels and the selection length. The Modify button
 * checks the boxes against the duration and against each other, applies a length cap for
 * unregistered users, and only then writes the times back into _cut_task and returns OK.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Text.Json;


using RendaVik;

namespace V2AConverter
{
    public partial class FormModifyNewCutTask : Form
    {
        /// <summary>
        /// Full path of the media file; it must be set before the form loads, since Load reads both
        /// the displayed name and the duration from it.
        /// </summary>
        public string _full_filename;
        /// <summary>
        /// Task being edited; its begin and end times seed the boxes on Load and are overwritten
        /// only when Modify passes every check, so the caller reads it back after an OK result.
        /// </summary>
        public CGTCutTask _cut_task = new CGTCutTask();

        /// <summary>
        /// Total duration of the file, filled on Load and used in buttonModify_Click as the upper
        /// bound for both times.
        /// </summary>
        double _doubleAudioDuration = 0.0;

        public FormModifyNewCutTask()
        {
            InitializeComponent();
        }

        private void FormModifyCutTask_Load(object sender, EventArgs e)
        {
            //文件名
            this.labelFileName.Text = CGTCommon3.GetFilenameInFullFilename(_full_filename);
            //获取音频时间长度
            _doubleAudioDuration = CGTVideoInfoDLL_X64.GetVideoFileDuration(_full_filename);
            string strAudioDuration = CGTCommon3.GetFormatTimeWithMS(_doubleAudioDuration);
            this.labelDuration.Text = strAudioDuration;
            double doubleBeginTime = _cut_task._doubleBeginTime;
            double doubleEndTime = _cut_task._doubleEndTime;
            string strBeginTime = String.Format("{0}", doubleBeginTime);
            string strEndTime = String.Format("{0}", doubleEndTime);
            // Setting Text raises TextChanged, so the begin label is refreshed here;
            // UpdateSelectionDuration at this point still sees the end box before it is filled,
            // and the end assignment below recomputes it.
            tNumEditBoxBeginTime.Text = strBeginTime;
            tNumEditBoxEndTime.Text = strEndTime;
            ReloadUI();
            EnabelForm();
        }

        private void ReloadUI()
        {
        }

        private void EnabelForm()
        {

        }

        private void UpdateSelectionDuration()
        {
            decimal dBeginTime = tNumEditBoxBeginTime.Value;
            decimal dEndTime = tNumEditBoxEndTime.Value;

            double doubleBeginTime = Decimal.ToDouble(dBeginTime);
            double doubleEndTime = Decimal.ToDouble(dEndTime);
   
            // The selection length is end minus begin, e.g. 10.5 and 75.25 give 64.75; a negative
            // difference leaves the label showing its previous text.
            double doubleSelectionDuration = (doubleEndTime - doubleBeginTime);

            if (doubleSelectionDuration >= 0)
            {
                string strSelectionDuration = CGTCommon3.GetFormatTimeWithMS(doubleSelectionDuration);
                this.labelSelectionDuration.Text = strSelectionDuration;
            }
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            decimal dBeginTime = tNumEditBoxBeginTime.Value;
            decimal dEndTime = tNumEditBoxEndTime.Value;

            double doubleBeginTime = Decimal.ToDouble(dBeginTime);
            double doubleEndTime = Decimal.ToDouble(dEndTime);

            //检测开始时间数值是否大于总的音频时间
            if ( doubleBeginTime> _doubleAudioDuration)
            {
                // Focus moves to the offending box before the message appears, so the user can
                // correct that value directly; the end time check below does the same.
                tNumEditBoxBeginTime.Focus();
                string strMsg = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_BeginTimeLargeThanTotalDuration");
                CGTAppCommon2.GetInstance().ShowMessage(strMsg); 
                return;
            }
            //检测结束时间数值是否大于总的音频时间
            if (doubleEndTime > _doubleAudioDuration)
            {
                tNumEditBoxEndTime.Focus();
                string strMsg = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_EndTimeLargeThanTotalDuration");
                CGTAppCommon2.GetInstance().ShowMessage(strMsg);
                return;
            }
            //检测开始时间数值是否大于结束时间
            if (doubleBeginTime >= doubleEndTime)
            {
                // Equal times are rejected too, because the test is >=, so a zero-length cut never
                // reaches _cut_task.
                string strMsg = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_BeginTimeLargeThanEndTime");
                CGTAppCommon2.GetInstance().ShowMessage(strMsg);
                return;
            }
            if (CGTAppCommon2.GetInstance().IsRegister() == false)
            {
                // Unregistered users may not select more than 1800 in the boxes' unit, e.g. 0 to
                // 2000 gives 2000 and is refused; answering Yes calls ShellForBuyNowFullUrl, and
                // either answer returns without closing the dialog.
                double dValue = doubleEndTime - doubleBeginTime;
                if (dValue > 1800)
                {
                    string strCaption = CGTAppCommon2.GetInstance().GetAppCaption();
                    if (MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_PartConvertMaxDurationMustBeLessThan5SecondsForFreeUser"), strCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        CGTAppCommon2.GetInstance().ShellForBuyNowFullUrl();
                    }
                    return;
                }
            }
            _cut_task._doubleBeginTime = doubleBeginTime;
            _cut_task._doubleEndTime = doubleEndTime;

            // Setting DialogResult closes the modal dialog with OK; Cancel needs no code here
            // because the designer gives buttonCancel the Cancel result.
            this.DialogResult = DialogResult.OK;
        }

        private void tNumEditBoxBeginTime_TextChanged(object sender, EventArgs e)
        {
            string strFormatTime = CGTCommon3.GetFormatTimeWithMS(Convert.ToDouble(tNumEditBoxBeginTime.Text));

            this.labelBeginTimeDisplay.Text = strFormatTime;

            UpdateSelectionDuration();
        }

        private void tNumEditBoxEndTime_TextChanged(object sender, EventArgs e)
        {
            string strFormatTime = CGTCommon3.GetFormatTimeWithMS(Convert.ToDouble(tNumEditBoxEndTime.Text));

            this.labelEndTimeDisplay.Text = strFormatTime;

            UpdateSelectionDuration();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        private void FormModifyNewCutTask_DpiChanged(object sender, DpiChangedEventArgs e)
        {
            ReloadUI();
        }

     }
}
