/*
 * Edits the cut ranges of one task in place. Load sets the title to the file name and fills the
 * list. New, Modify and Delete each change _task._listCutTask and then rebuild the list from it.
 * _task must be assigned before the dialog is shown.
 */
using System;
using System.Windows.Forms;

using RendaVik;

namespace V2AConverter
{
    /// <summary>
    /// Edits the ranges of one task. The ranges live in _task itself, so FormMain sees every
    /// change once the dialog closes.
    /// </summary>
    public partial class FormCutTaskManager : Form
    {
        /// <summary>
        /// Load dereferences this, so it must be set before ShowDialog.
        /// </summary>
        public CGTV2VTask _task;

        public FormCutTaskManager()
        {
            InitializeComponent();
        }

        private void FormCutTaskManager_Load(object sender, EventArgs e)
        {
            this.Text = CGTCommon3.GetFilenameInFullFilename(_task._strFullFilename);
            RefreshListItems();
        }

        /// <summary>
        /// The list is rebuilt from scratch each time, so row i always matches _listCutTask[i].
        /// Modify and Delete depend on that match when they use a selected row's index.
        /// </summary>
        private void RefreshListItems()
        {
            this.listViewCutTasks.Items.Clear();
            foreach (CGTCutTask cut_task in _task._listCutTask)
            {
                ListViewItem item = new ListViewItem(CGTCommon3.GetFormatTimeWithMS(cut_task._doubleBeginTime));
                item.SubItems.Add(CGTCommon3.GetFormatTimeWithMS(cut_task._doubleEndTime));
                this.listViewCutTasks.Items.Add(item);
            }
        }

        private bool ShowModifyNewCutTask(CGTCutTask cut_task)
        {
            FormModifyNewCutTask frm = new FormModifyNewCutTask();
            frm._full_filename = _task._strFullFilename;
            frm._cut_task = cut_task;
            // Returns true only when the edit dialog closes with OK.
            return frm.ShowDialog() == DialogResult.OK;
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            CGTCutTask cut_task = new CGTCutTask();
            if (ShowModifyNewCutTask(cut_task))
            {
                // A new range is appended only after OK. Ranges are not sorted or checked for
                // overlap here.
                _task._listCutTask.Add(cut_task);
                RefreshListItems();
            }
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected. With no selection, nothing
            // happens.
            if (this.listViewCutTasks.SelectedItems.Count > 0)
            {
                int iIndex = this.listViewCutTasks.SelectedItems[0].Index;
                CGTCutTask old_task = _task._listCutTask[iIndex];
                // The edit dialog works on a copy, so the stored range is replaced only when it
                // returns OK.
                CGTCutTask cut_task = new CGTCutTask { _doubleBeginTime = old_task._doubleBeginTime, _doubleEndTime = old_task._doubleEndTime };
                if (ShowModifyNewCutTask(cut_task))
                {
                    _task._listCutTask[iIndex] = cut_task;
                    RefreshListItems();
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewCutTasks.SelectedItems.Count > 0)
            {
                _task._listCutTask.RemoveAt(this.listViewCutTasks.SelectedItems[0].Index);
                RefreshListItems();
            }
        }
    }
}
