/*
 * Main window of a batch tool that pulls the audio out of video files and writes it in a chosen
 * audio format. Files picked by the user are probed through CGTVideoInfoDLL_X64 and kept as
 * CGTV2VTask entries in _tasks. The list view is always rebuilt from _tasks. The format, channel,
 * sample-rate and bit-rate combo boxes are read once when a run starts. ActionStartConvert then
 * walks the tasks, and their cut ranges if any, awaiting StartConvertVideoAsync for each piece.
 * That method drives one native converter instance on a pool thread. Progress and completion
 * callbacks from the native side, and the current instance handle, reach the UI only through Post
 * calls on the SynchronizationContext captured in FormMain_Load. Stopping sets _bIsUserCanncel and
 * asks the live instance to stop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using RendaVik;

namespace V2AConverter
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The conversion queue. Row i of listViewFiles always shows _tasks[i], because
        /// RefreshListItems clears the view and re-adds every task in list order. Each handler that
        /// turns SelectedItems[0].Index into a task index relies on that. Editing _tasks without a
        /// refresh would pair the wrong row with the wrong task.
        /// </summary>
        private List<CGTV2VTask> _tasks = new();

        public FormMain()
        {
            // Builds every control, menu and image list declared in the designer part. It must run
            // before any handler or field here touches a control.
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Captured on the UI thread while Load runs. Every callback from the native converter
            // and from the worker tasks posts through this context, so it must be set before any
            // conversion starts.
            _syncContext = SynchronizationContext.Current;

            // The delegates are kept in fields rather than created per call. The native converter
            // holds on to them for the whole conversion, and a delegate with no managed reference
            // left could be collected while native code still calls it. Each instance made in
            // StartConvertVideoAsync gets these same two objects.
            _on_progress_videoconverter = new RendaVik.CGTV2AConverterDLL_X64.CallbackDelegateOnProgress(OnProgress_VideoConverter);
            _on_complete_videoconverter = new RendaVik.CGTV2AConverterDLL_X64.CallbackDelegateOnComplete(OnComplete_VideoConverter);

            // Start of the run in seconds. FormMain_FormClosing subtracts this from the closing
            // time stamp to get the usage time it logs.
            _i64RunBeginTimeStamp = CGTCommon3.GetUnixTimeStamp();

            string strAppCaption = CGTAppCommon2.GetInstance().GetAppCaption();

            string strVersion = "";
            // Maps the licence level to a localized label. A level that matches none of the four
            // constants leaves strVersion empty, so the caption just shows an extra space.
            int iGTVersion = CGTAppCommon2.GetInstance().GetGTVersion();
            if (iGTVersion == CGTAppCommon2.GT_VERSION_FREE)
            {
                strVersion = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Version_Free");
            }
            else if (iGTVersion == CGTAppCommon2.GT_VERSION_STANDARD)
            {
                strVersion = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Version_Standard");
            }
            else if (iGTVersion == CGTAppCommon2.GT_VERSION_PRO)
            {
                strVersion = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Version_Pro");
            }
            else if (iGTVersion == CGTAppCommon2.GT_VERSION_ENT)
            {
                strVersion = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Version_Ent");
            }

            var strLocalVersionName = CGTAppCommon2.GetInstance().GetLocalVersionName();

            // In screenshot mode both the version label and the local version name are blanked.
            // The caption then keeps only the app caption, followed by the two separating spaces
            // from the format string.
            if (CGTAppCommon2._bIsScreenShot)
            {
                strVersion = "";
                strLocalVersionName = "";
            }

            // For example, an app caption A, version label Pro and local name N give the caption
            // "A Pro N".
            _strFormCaption = string.Format("{0} {1} {2}", strAppCaption, strVersion, strLocalVersionName);

            // The debug suffix is added only in debug model and only when screenshot model is off.
            // Screenshots therefore never carry it.
            if ((CGTAppCommon2.GetInstance().IsDebugModel()) && (!CGTAppCommon2.GetInstance().IsScreenShotModel()))
            {
                _strFormCaption += " Debug Model";
            }

            CGTAppCommon2.GetInstance().IsScreenShotModel();

            this.Text = _strFormCaption;


            // Arms the one-shot work in FormMain_Paint. The registration prompt, the update check
            // and the run log then wait until the window has actually been painted once.
            _bIsDisplayFirst = true;

            // ReloadUI picks the image lists and column widths for the DPI the form is on. It runs
            // before the first paint, so the first frame already uses images of the right size.
            this.ReloadUI();


            // Selecting the first format (mp3) raises SelectedIndexChanged, which already calls
            // OnOutputFormatChanged. The explicit call below repeats it, so the audio combos, the
            // custom labels and the enabled state are certainly reset before the form is shown.
            this.comboBoxOutputFormat.SelectedIndex = 0;
            this.OnOutputFormatChanged();

            // The output folder comes from the saved config. buttonChangeOutputFolder_Click writes
            // it back whenever the user picks a new one.
            this.textBoxOutputFolder.Text = CGTAppCommon2.GetInstance().GetOutputFolder();

            string strStatusReady = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_StatusReady");
            this.toolStripStatusLabel.Text = strStatusReady;
        }

        private async void FormMain_Paint(object sender, PaintEventArgs e)
        {
            // Paint fires many times, so the flag is cleared first. That keeps the dialogs and the
            // async log call below from running again on later repaints, including repaints that
            // happen while they are still awaiting.
            if (_bIsDisplayFirst == true)
            {
                _bIsDisplayFirst = false;

                // An unregistered copy opens the registration form, and the automatic update check
                // is skipped. A registered copy checks for updates only if the config allows it.
                // ActionUpdateAsync is async void and is not awaited, so the lines below run at
                // once.
                if(CGTAppCommon2.GetInstance().IsRegister() == false)
                {
                    ActionRegistrationNow();
                }
                else
                {
                    if(CGTAppCommon2.GetInstance().GetConfigIsAutoUpdate())
                    {
                        ActionUpdateAsync(false);
                    }
                }

                // Runs after the registration or update step. For an unregistered copy
                // ActionRenewNotice does nothing, because it checks IsRegister itself.
                ActionRenewNotice();

                CGTAppCommon2.GetInstance().UpdateLocalLicense();

                // The run-begin log uses _strRunGUID, the same id that FormMain_FormClosing passes
                // to AddRunLogEndAsync. The two entries can thus be matched.
                if(CGTAppCommon2.GetInstance().GetConfigAllowSendUsageData())
                {
                    await CGTParseDB2.GetInstance().AddRunLogBeginAsync(_strRunGUID);
                }
            }
        }

        private async void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The first close is always cancelled so that the run-end log can be awaited while the
            // window still exists. The handler then unsubscribes itself and calls Close again. The
            // second close reaches no handler and goes through. When usage data is off, nothing is
            // awaited, and the close repeats at once.
            e.Cancel = true;

            if(CGTAppCommon2.GetInstance().GetConfigAllowSendUsageData())
            {
                // Elapsed run time in seconds. For example, a start stamp of 1000 and a close at
                // 4600 log 3600.
                Int64 i64Now = CGTCommon3.GetUnixTimeStamp();
                Int64 i64UseTime = i64Now - _i64RunBeginTimeStamp;

                await CGTParseDB2.GetInstance().AddRunLogEndAsync(_strRunGUID, i64UseTime);
            }

            this.FormClosing -= new FormClosingEventHandler(FormMain_FormClosing);
            //先取消这个触发函数, 不然会循环调用直到出现堆栈超出错误.
            this.Close();
        }

        private void SetMainMenuImages(int scale_level)
        {
            // Each DPI level pairs a menu image size with the image lists drawn at that size: 16,
            // 24 or 32 pixels for 1x, 1.5x and 2x. The three helpers below index those lists by
            // position, so the menu items are set only as consistently as the designer key order
            // allows.
            if (scale_level == CGTCommon3.GT_DPI_SCALE_LEVEL1X)
            {
                mainMenuStrip.ImageScalingSize = new Size(16, 16);
                SetMainMenuImageApp(imageListMainMenuApp1X);
                SetMainMenuImageCommonProducts(imageListProducts1X);
                SetMainMenuImageCommonRegistrationAndHelp(imageListRegistrationAndHelp1X);
            }
            else if (scale_level == CGTCommon3.GT_DPI_SCALE_LEVEL1DOT5X)
            {
                mainMenuStrip.ImageScalingSize = new Size(24, 24);
                SetMainMenuImageApp(imageListMainMenuApp1Dot5X);
                SetMainMenuImageCommonProducts(imageListProducts1Dot5X);
                SetMainMenuImageCommonRegistrationAndHelp(imageListRegistrationAndHelp1Dot5X);
            }
            else if (scale_level == CGTCommon3.GT_DPI_SCALE_LEVEL2X)
            {
                mainMenuStrip.ImageScalingSize = new Size(32, 32);
                SetMainMenuImageApp(imageListMainMenuApp2X);
                SetMainMenuImageCommonProducts(imageListProducts2X);
                SetMainMenuImageCommonRegistrationAndHelp(imageListRegistrationAndHelp2X);
            }
            else
            {
                mainMenuStrip.ImageScalingSize = new Size(32, 32);
                SetMainMenuImageApp(imageListMainMenuApp1X);
                SetMainMenuImageCommonProducts(imageListProducts1X);
                SetMainMenuImageCommonRegistrationAndHelp(imageListRegistrationAndHelp1X);
            }
        }

        private void SetMainMenuImageApp(ImageList imageList)
        {
            // The positions follow the SetKeyName order of the imageListMainMenuApp lists: add,
            // sub, clear all, cut, start, stop, close, settings. Adding an image in the designer
            // without moving these indexes would put the wrong icon on an item.
            this.mainMenuItemAdd.Image = imageList.Images[0];
            this.mainMenuItemRemove.Image = imageList.Images[1];
            this.mainMenuItemClearAll.Image = imageList.Images[2];
            this.mainMenuItemCutAndCrop.Image = imageList.Images[3];
            this.mainMenuItemStart.Image = imageList.Images[4];
            this.mainMenuItemStop.Image = imageList.Images[5];
            this.mainMenuItemExit.Image = imageList.Images[6];
            this.mainMenuItemSettings.Image = imageList.Images[7];
        }

        private void SetMainMenuImageCommonRegistrationAndHelp(ImageList imageList)
        {
            this.mainMenuItemBuyNow.Image = imageList.Images[0];
            this.mainMenuItemRegistrationNow.Image = imageList.Images[1];
            this.mainMenuItemHelp.Image = imageList.Images[2];
            this.mainMenuItemWebSite.Image = imageList.Images[3];
            this.mainMenuItemSupport.Image = imageList.Images[4];
            this.mainMenuItemFeedback.Image = imageList.Images[5];
            this.mainMenuItemUpdate.Image = imageList.Images[6];
        }

        private void SetMainMenuImageCommonProducts(ImageList imageList)
        {
            // The image at index 0 is the default for the other-products entry. The JFY flavor
            // replaces it with the image at index 1, so both images must stay at the head of each
            // product image list.
            this.menuItemOtherProducts.Image = imageList.Images[0];

            if(CGTAppCommon2.GetInstance().GetProjectFlavor() == CGTCommon3.GT_PROJECT_FLAVOR_JFY)
            {
                this.menuItemOtherProducts.Image = imageList.Images[1];
            }
            
            // The entries from index 2 to 11 are fixed slots. Every product image list defines
            // twelve keys, so all three DPI variants satisfy these indexes.
            this.menuItemOtherProduct_MP3AudioRecorder.Image = imageList.Images[2];
            this.menuItemOtherProduct_AudioEditor.Image = imageList.Images[3];
            this.menuItemOtherProduct_ScreenRecorder.Image = imageList.Images[4];
            this.menuItemOtherProduct_AudioConverter.Image = imageList.Images[5];
            this.menuItemOtherProduct_CDBurner.Image = imageList.Images[6];
            this.menuItemOtherProduct_BDBurner.Image = imageList.Images[7];
            this.menuItemOtherProduct_CDRipper.Image = imageList.Images[8];
            this.menuItemOtherProduct_VoiceMonitor.Image = imageList.Images[9];
            this.menuItemOtherProduct_VideoConverter.Image = imageList.Images[10];
            this.menuItemOtherProduct_Video2AudioConverter.Image = imageList.Images[11];
        }

        private void SetToolboxImages(int scale_level)
        {
            ImageList imageList = null;

            // The toolbox icons are twice the menu size at each level: 32, 48 or 64 pixels. Any
            // unrecognised level falls back to the 64-pixel set.
            if (scale_level == CGTCommon3.GT_DPI_SCALE_LEVEL1X)
            {
                this.toolStripMain.ImageScalingSize = new Size(32, 32);
                imageList = this.imageListToolBox1X;
            }
            else if (scale_level == CGTCommon3.GT_DPI_SCALE_LEVEL1DOT5X)
            {
                this.toolStripMain.ImageScalingSize = new Size(48, 48);
                imageList = this.imageListToolBox1Dot5X;
            }
            else if (scale_level == CGTCommon3.GT_DPI_SCALE_LEVEL2X)
            {
                this.toolStripMain.ImageScalingSize = new Size(64, 64);
                imageList = this.imageListToolBox2X;
            }
            else
            {
                this.toolStripMain.ImageScalingSize = new Size(64, 64);
                imageList = this.imageListToolBox2X;
            }

            // The order follows the imageListToolBox keys: add, sub, start, stop, unlock, help. It
            // matches the order of the buttons on toolStripMain.
            this.toolboxButtonAdd.Image = imageList.Images[0];
            this.toolboxButtonRemove.Image = imageList.Images[1];
            this.toolboxButtonStart.Image = imageList.Images[2];
            this.toolboxButtonStop.Image = imageList.Images[3];
            this.toolboxButtonRegistrationNow.Image = imageList.Images[4];
            this.toolboxButtonHelp.Image = imageList.Images[5];
        }

        private void SetContextMenuListViewFilesImages(int scale_level)
        {
            ImageList imageList = null;

            // The context menu uses the same 16, 24 and 32 sizes as the main menu. An unknown
            // level gets the 32-pixel list.
            if (scale_level == CGTCommon3.GT_DPI_SCALE_LEVEL1X)
            {
                this.contextMenuStripListViewFiles.ImageScalingSize = new Size(16, 16);
                imageList = this.imageListContextMenuListViewFiles1X;
            }
            else if (scale_level == CGTCommon3.GT_DPI_SCALE_LEVEL1DOT5X)
            {
                this.contextMenuStripListViewFiles.ImageScalingSize = new Size(24, 24);
                imageList = this.imageListContextMenuListViewFiles1Dot5X;
            }
            else if (scale_level == CGTCommon3.GT_DPI_SCALE_LEVEL2X)
            {
                this.contextMenuStripListViewFiles.ImageScalingSize = new Size(32, 32);
                imageList = this.imageListContextMenuListViewFiles2X;
            }
            else
            {
                this.contextMenuStripListViewFiles.ImageScalingSize = new Size(32, 32);
                imageList = this.imageListContextMenuListViewFiles2X;
            }

            // Slot 5 is the tracks image. It goes to the select-tracks item, which sits second in
            // the menu even though its image is the last in the list.
            this.toolStripMenuItemCutAndCrop.Image = imageList.Images[0];
            this.toolStripMenuItemAdd.Image = imageList.Images[1];
            this.toolStripMenuItemRemove.Image = imageList.Images[2];
            this.toolStripMenuItemClearAll.Image = imageList.Images[3];
            this.toolStripMenuItemPlay.Image = imageList.Images[4];

            this.toolStripMenuItemSelectTracks.Image = imageList.Images[5];
        }

        /// <summary>
        /// Reapplies images and column widths for the current DPI. Widths are logical pixels
        /// scaled by GetDPIScaleRatio, so 150 becomes 300 at 200 percent.
        /// </summary>
        private void ReloadUI()
        {
            // The level decides which prepared image lists are used. The ratio below scales the
            // column widths, so a move to another DPI needs both reapplied.
            int scale_level = CGTCommon3.GetDPIScaleLevel(this);

            this.SetMainMenuImages(scale_level);
            this.SetToolboxImages(scale_level);
            this.SetContextMenuListViewFilesImages(scale_level);

            // For example, at 1.5x the columns become 225, 127, 165 and 174 pixels, because the
            // (int) cast truncates 127.5 and 174.0.
            double dpi_scale_ratio = CGTCommon3.GetDPIScaleRatio(this);
            this.columnHeaderFile.Width = (int)(150 * dpi_scale_ratio);
            this.columnHeaderDuration.Width = (int)(85 * dpi_scale_ratio);
            this.columnHeaderCutAndCrop.Width = (int)(110 * dpi_scale_ratio);
            this.columnHeaderInfo.Width = (int)(116 * dpi_scale_ratio);
        }

        private void EnableForm(bool bIsEnable)
        {
            // True restores the idle layout and false the converting layout. In each layout Start
            // and Stop are opposites. buttonConverter is never disabled, because it is the control
            // that toggles between starting and stopping.
            if (bIsEnable == true)
            {
                this.mainMenuItemAdd.Enabled = true;
                this.mainMenuItemRemove.Enabled = true;
                this.mainMenuItemClearAll.Enabled = true;
                this.mainMenuItemCutAndCrop.Enabled = true;
                this.mainMenuItemStart.Enabled = true;
                this.mainMenuItemStop.Enabled = false;

                this.toolStripMenuItemCutAndCrop.Enabled = true;
                this.toolStripMenuItemAdd.Enabled = true;
                this.toolStripMenuItemRemove.Enabled = true;
                this.toolStripMenuItemClearAll.Enabled = true;
                this.toolStripMenuItemPlay.Enabled = true;

                this.toolboxButtonAdd.Enabled = true;
                this.toolboxButtonRemove.Enabled = true;
                this.toolboxButtonStart.Enabled = true;
                this.toolboxButtonStop.Enabled = false;

                this.buttonAdd.Enabled = true;
                this.buttonRemove.Enabled = true;
                this.buttonCutAndCrop.Enabled = true;
                this.buttonPlay.Enabled = true;

                this.textBoxOutputFolder.Enabled = true;
                this.buttonChangeOutputFolder.Enabled = true;

                this.listViewFiles.Enabled = true;
                this.comboBoxOutputFormat.Enabled = true;
                // amr (index 7) keeps the audio settings locked, as OnOutputFormatChanged left them.
                bool bIsAudioSettingsFree = this.comboBoxOutputFormat.SelectedIndex != 7;
                this.comboBoxAudioBitRate.Enabled = bIsAudioSettingsFree;
                this.comboBoxAudioChannelCount.Enabled = bIsAudioSettingsFree;
                this.comboBoxAudioSampleRate.Enabled = bIsAudioSettingsFree;
                this.comboBoxAudioCodec.Enabled = bIsAudioSettingsFree;

                this.textBoxOutputFolder.Enabled = true;
                this.buttonChangeOutputFolder.Enabled = true;

                string strStartConvert = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_StartConvert");
                this.buttonConverter.Text = strStartConvert;
            }
            else
            {
                // While converting, every control that could change _tasks, the selection or the
                // audio settings is disabled. The loop in ActionStartConvert indexes _tasks by
                // position and would break if the list changed under it.
                this.mainMenuItemAdd.Enabled = false;
                this.mainMenuItemRemove.Enabled = false;
                this.mainMenuItemClearAll.Enabled = false;
                this.mainMenuItemCutAndCrop.Enabled = false;
                this.mainMenuItemStart.Enabled = false;
                this.mainMenuItemStop.Enabled = true;


                this.toolStripMenuItemCutAndCrop.Enabled = false;
                this.toolStripMenuItemAdd.Enabled = false;
                this.toolStripMenuItemRemove.Enabled = false;
                this.toolStripMenuItemClearAll.Enabled = false;
                this.toolStripMenuItemPlay.Enabled = false;

                this.toolboxButtonAdd.Enabled = false;
                this.toolboxButtonRemove.Enabled = false;
                this.toolboxButtonStart.Enabled = false;
                this.toolboxButtonStop.Enabled = true;

                this.buttonAdd.Enabled = false;
                this.buttonRemove.Enabled = false;
                this.buttonCutAndCrop.Enabled = false;
                this.buttonPlay.Enabled = false;

                this.textBoxOutputFolder.Enabled = false;
                this.buttonChangeOutputFolder.Enabled = false;

                this.listViewFiles.Enabled = false;
                this.comboBoxOutputFormat.Enabled = false;
                this.comboBoxAudioBitRate.Enabled = false;
                this.comboBoxAudioChannelCount.Enabled = false;
                this.comboBoxAudioSampleRate.Enabled = false;
                this.comboBoxAudioCodec.Enabled = false;

                this.textBoxOutputFolder.Enabled = false;
                this.buttonChangeOutputFolder.Enabled = false;

                // The same button now reads as stop. buttonConverter_Click decides by _status, not
                // by this text.
                string strStopConvert = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("ButtonText_StopConvert");
                this.buttonConverter.Text = strStopConvert;
            }
        }

        private void OnProgress_VideoConverter(int progress, long pos, long total)
        {
            // Called on whatever thread the native converter reports from. Post queues the update
            // on the UI thread and returns without waiting, so the converter is never blocked by
            // the UI. The boxed progress value is unboxed in UIFunction_OnVideoConverterProgress.
            _syncContext.Post(new SendOrPostCallback(UIFunction_OnVideoConverterProgress), progress);
        }

        private void OnComplete_VideoConverter(int result)
        {
            _syncContext.Post(new SendOrPostCallback(UIFunction_OnVideoConverterComplete), result);
        }

        private void UIFunction_OnVideoConverterProgress(object obj)
        {
            // The value is assigned straight to the ProgressBar. The converter must report within
            // the bar's range, because ProgressBar throws for a value outside Minimum to Maximum.
            int progress = (int)obj;

            this.progressBarCurrentProgress.Value = progress;

            // Guards the division below. For a run over an empty queue this method is never
            // reached anyway, since no conversion starts.
            if (_iConvertTotalCount != 0)
            {
                // Each file gets an equal share of 100. For example, with 4 files, file index 2 at
                // 50 percent gives 25*2 + 25*50/100 = 62.5, truncated to 62. Cut ranges of one
                // file share that file's slot, so the total bar sweeps the same slot again for
                // each cut.
                float f1pos = 100f / _iConvertTotalCount;
                int itotalProgress = (int)(f1pos * _iConvertCurrentPostion + f1pos * progress / 100);

                this.progressBarTotalProgress.Value = itotalProgress;
            }
        }

        private void UIFunction_OnVideoConverterComplete(object obj)
        {
            // Only the per-piece bar is reset here. The total bar is reset at the end of
            // ActionStartConvert, after the last piece.
            this.progressBarCurrentProgress.Value = 0;
        }

        private void UIFunction_OnUpdateConvertInstance(object obj)
        {
            // The handle is written only on the UI thread, through posts from the worker tasks.
            // ActionStopConvert therefore reads it without a lock. It is IntPtr.Zero whenever no
            // instance is known to be running.
            _instanceConverting = (IntPtr)obj;
        }

        private void RefreshListItems()
        {
            // A full rebuild rather than an incremental update. It keeps row order identical to
            // _tasks, at the cost of probing every file again for duration and size.
            this.listViewFiles.Items.Clear();

            foreach (var v in _tasks)
            {
                this.AddItem(v);
            }
        }

        private void AddItem(CGTV2VTask task)
        {
            string strFile = task._strFullFilename;

            // The first column shows only the file name. The tooltip set below carries the full
            // path.
            string strFilename = CGTCommon3.GetFilenameInFullFilename(strFile);

            // The duration is read from the file each time the list is rebuilt, not cached in the
            // task.
            string strFileDuration = RendaVik.CGTCommon3.GetFormatTimeWithMS(CGTVideoInfoDLL_X64.GetVideoFileDuration(strFile));

            string strTaskCutInfo = "";
            // An empty cut list leaves this column blank. Each range adds a leading space and then
            // "[begin - end]", so two ranges read " [b1 - e1] [b2 - e2]".
            foreach (var v in task._listCutTask)
            {
                double begin_time = v._doubleBeginTime;
                double end_time = v._doubleEndTime;

                string strBeginTime = CGTCommon3.GetFormatTimeWithMS(begin_time);
                string strEndTime = CGTCommon3.GetFormatTimeWithMS(end_time);

                string strTaskCutInfo1 = string.Format("[{0} - {1}]", strBeginTime, strEndTime);

                strTaskCutInfo = strTaskCutInfo + " " + strTaskCutInfo1;
            }

            string strTaskInfo = "";
            {
                int width = 0;
                int height = 0;

                // A nonzero return from GetVideoSize leaves the info column empty rather than
                // failing the row.
                if(CGTVideoInfoDLL_X64.GetVideoSize(strFile, strFile.Length, ref width, ref height) == 0)
                {
                    string strVideoResolution = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Text_VideoResolution");
                    strTaskInfo = string.Format("{0}{1}x{2}", strVideoResolution, width, height);
                }
            }
            
            // The subitems must be added in column order: duration, cut ranges, info. They line up
            // with the headers after the file column.
            ListViewItem item = new ListViewItem();
            item.Text = strFilename;
            item.ToolTipText = strFile;

            item.SubItems.Add(strFileDuration);
            item.SubItems.Add(strTaskCutInfo);
            item.SubItems.Add(strTaskInfo);

            this.listViewFiles.Items.Add(item);
        }

        private void ActionAddFile()
        {
            openFileDialogAddAudioFile.Title = "";

            // Multiselect is on in the designer, so several files can arrive at once. A cancelled
            // dialog changes nothing.
            if (openFileDialogAddAudioFile.ShowDialog() == DialogResult.OK)
            {
                string[] arrayFileName = openFileDialogAddAudioFile.FileNames;

                string strErrorMsg = "";

                // Each file passes four checks in order: it is a video, its stream counts can be
                // read, it has at least one audio stream, and that audio can be decoded. A file
                // that fails one check adds one localized message and is skipped. The rest of the
                // selection is still processed.
                foreach (string strTmpFileName in arrayFileName)
                {
                    #region
                    string strPath = CGTCommon3.GetPathInFullFilename(strTmpFileName);
                    string strFilename = CGTCommon3.GetFilenameInFullFilename(strTmpFileName);

                    // The path and its character count are both passed to the native probe. The
                    // same pairing is used for every string handed to the DLLs in this file.
                    if (!CGTVideoInfoDLL_X64.IsVideoFile(strTmpFileName, strTmpFileName.Length))
                    {
                        var strTmp = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_FailedAddFile_IsNotVideoFile"), strFilename);
                        strErrorMsg = strErrorMsg + "\n\n" + strTmp;

                        continue;
                    }

                    int stream_count = 0;
                    int audio_stream_count = 0;
                    int video_stream_count = 0;

                    // A nonzero return is a failure to read the stream counts. The counts are only
                    // trusted when it is 0.
                    int iRet = CGTVideoInfoDLL_X64.GetStreamCount(strTmpFileName, ref stream_count, ref audio_stream_count, ref video_stream_count);
                    if (iRet != 0)
                    {
                        var strTmp = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_FailedAddFile_CanNotGetStreamCount"), strFilename);
                        strErrorMsg = strErrorMsg + "\n\n" + strTmp;

                        continue;
                    }

                    // Zero audio streams means there is nothing to extract, so the file is
                    // rejected even though it is a valid video.
                    if (audio_stream_count <= 0)
                    {
                        var strTmp = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_FailedAddFile_DonotHaveAudioStream"), strFilename);
                        strErrorMsg = strErrorMsg + "\n\n" + strTmp;

                        continue;
                    }

                    if (!CGTVideoInfoDLL_X64.IsSupportDecodeAudioStreamInMultimediaFile(strTmpFileName, strTmpFileName.Length))
                    {
                        var strTmp = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_FailedAddFile_IsNotSupportDecodeAudioStreamInMultimediaFile"), strFilename);
                        strErrorMsg = strErrorMsg + "\n\n" + strTmp;

                        continue;
                    }


                    // A file whose path or name splits out empty is skipped with no message. No
                    // duplicate check is made, so picking a file that is already listed adds a
                    // second task for it.
                    if ((strPath != "") && (strFilename != ""))
                    {
                        CGTV2VTask task = new()
                        {
                            _strFullFilename = strTmpFileName,

                            _listCutTask = new()
                        };

                        // The task starts with an empty cut list, which makes ActionStartConvert
                        // convert the whole file. The list is refreshed after every accepted file,
                        // so rows appear one by one.
                        this._tasks.Add(task);

                        this.RefreshListItems();
                    }
                    #endregion
                }

                // Each message was prefixed with "\n\n", and Trim removes the leading pair. An
                // all-valid selection leaves an empty string, and then no dialog is shown.
                strErrorMsg = strErrorMsg.Trim();
                if (strErrorMsg != "")
                {
                    FormAddResultMessageBox frm = new()
                    {
                        _message = strErrorMsg
                    };

                    frm.ShowDialog();
                }
            }
        }

        private void ActionRemoveFile()
        {
            if(this.listViewFiles.SelectedItems.Count > 0)
            {
                // Only the first selected row is removed, even if several are selected. Its index
                // is valid in _tasks because the rows mirror the list.
                int iIndex = this.listViewFiles.SelectedItems[0].Index;

                this._tasks.RemoveAt(iIndex);
            }

            // Runs even when nothing was selected. The view is then simply rebuilt unchanged.
            this.RefreshListItems();
        }

        private void ActionClearAllFile()
        {
            // Clears the queue. Saved cut ranges and track choices go with the tasks.
            this._tasks.Clear();

            this.RefreshListItems();
        }

        private void ActionShowCutTaskManager()
        {
            if(this.listViewFiles.SelectedItems.Count > 0)
            {
                // The dialog receives the task object itself, not a copy made here. Cut ranges it
                // edits land in task._listCutTask directly.
                int iIndex = this.listViewFiles.SelectedItems[0].Index;

                CGTV2VTask task = this._tasks[iIndex];

                FormCutTaskManager frm = new()
                {
                    _task = task
                };

                // The list is refreshed for any dialog result. Edits the dialog made to the shared
                // task before being cancelled therefore still show in the cut column.
                if(frm.ShowDialog() == DialogResult.OK)
                {
                    this.RefreshListItems();
                }
                else
                {
                    this.RefreshListItems();
                }
            }
        }

        private void ActionShowSelectTracks()
        {
            if (this.listViewFiles.SelectedItems.Count > 0)
            {
                int iIndex = this.listViewFiles.SelectedItems[0].Index;

                CGTV2VTask task = this._tasks[iIndex];

                var strFile = task._strFullFilename;

                // The dialog starts from the task's current track selection. Only an OK result
                // writes the returned array back into the task.
                var frm = new FormSelectTracksFFMpeg();
                frm._full_filename = strFile;
                frm._array_selected_tracks = task._arrayUserSelectedTrackIndex;

                if(frm.ShowDialog() == DialogResult.OK)
                {
                    task._arrayUserSelectedTrackIndex = frm._array_selected_tracks;
                } 
            }
        }

        private void ActionPlay()
        {
            if(this.listViewFiles.SelectedItems.Count > 0)
            {
                int iIndex = this.listViewFiles.SelectedItems[0].Index;

                CGTV2VTask task = this._tasks[iIndex];

                // Hands the source file path to the shell, which opens it with whatever program is
                // associated with it.
                CGTCommon3.ShellForWeb(task._strFullFilename);
            }
        }

        private void ActionAppClose()
        {
            this.Close();
        }

        /// <summary>
        /// The JFY flavor uses FormRegisterGB and any other value uses FormRegister. Both are shown
        /// modeless, so this returns at once, and the result is always 0.
        /// </summary>
        private int ActionRegistrationNow()
        {
            // The flavor check here mirrors the one used to pick the products menu image.
            if(CGTAppCommon2.GetInstance().GetProjectFlavor() == CGTCommon3.GT_PROJECT_FLAVOR_JFY)
            {
                FormRegisterGB frm = new FormRegisterGB();
                frm.Show();
            }
            else
            {
                FormRegister frm = new FormRegister();
                frm.Show();
            }

            return 0;
        }

        public async void ActionUpdateAsync(bool bIsShowDialog_CurrentVersionIsLastVersion)
        {
            int iProductID = CGTAppCommon2.GetInstance().GetProductID();
            int iOldVersionCode = CGTAppCommon2.GetInstance().GetLocalVersionCode();
            int iIgnoreVersionCode = CGTAppCommon2.GetInstance().GetIgnoreVersionCode();

            // A null result, such as no answer from the version query, ends the check silently,
            // even for a check the user asked for.
            CGTVersion? gtVersion = await CGTParseDB2.GetInstance().GetLastVersionAsync(iProductID);
            if (gtVersion == null)
            {
                return;
            }

            int iNewVersionCode = gtVersion.version_code;

            // Only a strictly higher remote code counts as an update.
            if (iNewVersionCode > iOldVersionCode)
            {
                // The ignored version is skipped only on automatic checks. For example, with a
                // local code of 105, a remote 106 and an ignored 106, the startup check stays
                // silent, while the Update menu, which passes true, still opens the dialog.
                if((iNewVersionCode != iIgnoreVersionCode) || (bIsShowDialog_CurrentVersionIsLastVersion == true))
                {
                    FormUpdateDialog upFrm = new FormUpdateDialog();
                    upFrm._gtVersion = gtVersion;

                    upFrm.Show();
                }
            }
            else
            {
                // When no newer version exists, the "latest version" message appears only for a
                // check the user started. Automatic checks stay silent.
                if(bIsShowDialog_CurrentVersionIsLastVersion == true)
                {
                    string strCaption = CGTAppCommon2.GetInstance().GetAppCaption();

                    MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_CurrentVersionIsLastVersion"), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        public void ActionRenewNotice()
        {
            if(CGTAppCommon2.GetInstance().IsRegister() == true)
            {
                long i64RegCodeEffectiveTimeStamp = CGTAppCommon2.GetInstance().GetRegCodeEffectiveTimeStamp();
                long i64MemberEffectiveTimeStamp = CGTAppCommon2.GetInstance().GetMemberEffectiveTimeStamp();

                // The later of the two effective time stamps is used, so either source alone can
                // keep the notice away.
                long i64EffectiveTimeStamp = i64RegCodeEffectiveTimeStamp;
                if(i64MemberEffectiveTimeStamp > i64RegCodeEffectiveTimeStamp)
                {
                    i64EffectiveTimeStamp = i64MemberEffectiveTimeStamp;
                }

                // The notice is shown when that value is below GT_COMMON_REMAIN_DAYS days
                // expressed in seconds. Choosing Yes opens the renew address through the shell.
                if(i64EffectiveTimeStamp < (CGTAppCommon2.GT_COMMON_REMAIN_DAYS * 24 * 3600))
                {
                    string strAppCaption = CGTAppCommon2.GetInstance().GetAppCaption();

                    DialogResult result = MessageBox.Show(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_RenewNotice"), strAppCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        CGTAppCommon2.GetInstance().ShellForRenewUrl();
                    }
                }
            }
        }

        private void OnOutputFormatChanged()
        {
            // Every format change first resets all four audio combos to their first entry. Indexes
            // chosen for one format never carry over to another.
            this.comboBoxAudioChannelCount.SelectedIndex = 0;
            this.comboBoxAudioCodec.SelectedIndex = 0;
            this.comboBoxAudioSampleRate.SelectedIndex = 0;
            this.comboBoxAudioBitRate.SelectedIndex = 0;

            // Index 0 is never the last entry of either combo, so both custom labels start hidden.
            // Their SelectedIndexChanged handlers show them again only when the last entry is
            // picked.
            this.labelCustomAudioBitRate.Visible = false;
            this.labelCustomAudioSampleRate.Visible = false;

            // The labels always show the stored custom values. A custom rate picked earlier
            // reappears when the user chooses the custom entry again.
            this.labelCustomAudioSampleRate.Text = this.GetDisplayTextAudioSampleRate(_iCustomAudioSampleRate);
            this.labelCustomAudioBitRate.Text = this.GetDisplayTextAudioBitRate(_iCustomAudioBitRate);

            // For amr (index 7) the values are forced and the combos locked. Channel index 2 maps
            // to 1 channel, sample-rate index 1 to 8000, and bit-rate index 1 to 32000 through the
            // mapping methods below. EnableForm(true) keeps these combos locked afterwards.
            if (this.comboBoxOutputFormat.SelectedIndex == 7)
            {
                this.comboBoxAudioChannelCount.SelectedIndex = 2;
                this.comboBoxAudioSampleRate.SelectedIndex = 1;
                this.comboBoxAudioBitRate.SelectedIndex = 1;

                this.comboBoxAudioChannelCount.Enabled = false;
                this.comboBoxAudioCodec.Enabled = false;
                this.comboBoxAudioSampleRate.Enabled = false;
                this.comboBoxAudioBitRate.Enabled = false;
            }
            else
            {
                // Every other format unlocks all four combos, including the codec combo.
                this.comboBoxAudioChannelCount.Enabled = true;
                this.comboBoxAudioCodec.Enabled = true;
                this.comboBoxAudioSampleRate.Enabled = true;
                this.comboBoxAudioBitRate.Enabled = true;
            }
        }

        private string GetDisplayTextVideoSize(int width, int height)
        {
            return string.Format("{0}x{1}", width, height);
        }

        private string GetDisplayTextVideoFrameRate(int fps)
        {
            return string.Format("{0}FPS", fps);
        }

        private string GetDisplayTextVideoBitRate(double bit_rate)
        {
            return string.Format("{0:N1}Mbps", bit_rate);
        }

        private string GetDisplayTextVideoAspectRatio(int num, int den)
        {
            return string.Format("{0}:{1}", num, den);
        }

        private string GetDisplayTextAudioSampleRate(int frenquency)
        {
            return string.Format("{0}HZ", frenquency);
        }

        private string GetDisplayTextAudioBitRate(int bit_rate)
        {
            return string.Format("{0}Kbps", bit_rate);
        }

        private string GetDisplayDestFileName(string strSrcFullFileName, string strDestFileNameWithoutExt, string strDestFileNameExt)
        {
            // The displayed name gets a "-**" marker whenever the source does not have exactly one
            // audio stream. The marker is also used when the stream counts cannot be read at all.
            // The name is only shown in the status bar and the result dialog.
            bool bIsRemixDestFile = true;

            int stream_count = 0;
            int audio_stream_count = 0;
            int video_stream_count = 0;

            // For example, clip with mp3 gives "clip.mp3" for a single audio stream and
            // "clip-**.mp3" for two.
            if (CGTVideoInfoDLL_X64.GetStreamCount(strSrcFullFileName, ref stream_count, ref audio_stream_count, ref video_stream_count) == 0)
            {
                if (audio_stream_count == 1)
                {
                    bIsRemixDestFile = false;
                }
                else
                {
                    bIsRemixDestFile = true;
                }
            }

            string strDestFilename = "";
            if (!bIsRemixDestFile)
            {
                strDestFilename = string.Format("{0}.{1}", strDestFileNameWithoutExt, strDestFileNameExt);
            }
            else
            {
                strDestFilename = string.Format("{0}-**.{1}", strDestFileNameWithoutExt, strDestFileNameExt);
            }

            return strDestFilename;
        }

        private string GetDisplayDestFileNameForPartConverting(string strSrcFullFileName, string strDestFileNameWithoutExt, string strDestFileNameExt, double doubleBeginTime, double doubleEndTime)
        {
            bool bIsRemixDestFile = true;

            int stream_count = 0;
            int audio_stream_count = 0;
            int video_stream_count = 0;
            if(CGTVideoInfoDLL_X64.GetStreamCount(strSrcFullFileName, ref stream_count, ref audio_stream_count, ref video_stream_count) == 0)
            {
                if(audio_stream_count == 1)
                {
                    bIsRemixDestFile = false;
                }
                else
                {
                    bIsRemixDestFile = true;
                }
            }
            
            // The part name inserts the begin and end times, formatted for file names, between the
            // base name and the extension, with the same "-**" rule as the whole-file name.
            string strBeginTime = RendaVik.CGTCommon3.GetFormatTimeForFileNameWithMS(doubleBeginTime);
            string strEndTime = RendaVik.CGTCommon3.GetFormatTimeForFileNameWithMS(doubleEndTime);

            string strDestFilename = "";
            if (!bIsRemixDestFile)
            {
                strDestFilename = string.Format("{0}-{1}-{2}.{3}", strDestFileNameWithoutExt, strBeginTime, strEndTime, strDestFileNameExt);
            }
            else
            {
                strDestFilename = string.Format("{0}-{1}-{2}-**.{3}", strDestFileNameWithoutExt, strBeginTime, strEndTime, strDestFileNameExt);
            }

            return strDestFilename;
        }

        private string GetOutputFormatByComboBoxIndex(int index)
        {
            // The order must match the comboBoxOutputFormat items in the designer: mp3, wav, aac,
            // wma, flac, ogg, ra, amr, mp2. Index 7 is the amr case handled in
            // OnOutputFormatChanged and EnableForm.
            if (index == 0)
            {
                return "mp3";
            }
            else if (index == 1)
            {
                return "wav";
            }
            else if (index == 2)
            {
                return "aac";
            }
            else if (index == 3)
            {
                return "wma";
            }
            else if (index == 4)
            {
                return "flac";
            }
            else if (index == 5)
            {
                return "ogg";
            }
            else if (index == 6)
            {
                return "ra";
            }
            else if (index == 7)
            {
                return "amr";
            }
            else if (index == 8)
            {
                return "mp2";
            }

            // Any index outside 0 to 8, including -1 for no selection, falls back to mp3.
            return "mp3";
        }

        private string GetAudioCodecNameByComboBoxIndex(int index)
        {
            string strAudioCodec = "";

            if (index == 0)
            {
                return "";
            }

            return strAudioCodec;
        }

        private int GetAudioChannelCountByComboBoxIndex(int index)
        {
            // Index 1 maps to 2 channels and index 2 to 1. The first entry and any unknown index
            // give 0, which is handed to the converter unchanged.
            if (index == 0)
            {
                return 0;
            }
            else if (index == 1)
            {
                return 2;
            }
            else if (index == 2)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        private int GetAudioSampleRateByComboBoxIndex(int index)
        {
            // Indexes 1 to 11 are fixed rates in hertz. Index 12, the last of the 13 items, is the
            // custom entry.
            if (index == 0)
            {
                return 0;
            }
            else if (index == 1)
            {
                return 8000;
            }
            else if (index == 2)
            {
                return 11025;
            }
            else if (index == 3)
            {
                return 12000;
            }
            else if (index == 4)
            {
                return 16000;
            }
            else if (index == 5)
            {
                return 22050;
            }
            else if (index == 6)
            {
                return 24000;
            }
            else if (index == 7)
            {
                return 32000;
            }
            else if (index == 8)
            {
                return 44100;
            }
            else if (index == 9)
            {
                return 48000;
            }
            else if (index == 10)
            {
                return 88200;
            }
            else if (index == 11)
            {
                return 96000;
            }
            else if (index == 12)
            {
                // The custom rate is read at start time, so the value last confirmed in
                // FormCustomAudioSampleRate is the one used.
                return _iCustomAudioSampleRate;
            }
            else
            {
                return 0;
            }
        }

        private long GetAudioBitRateByComboBoxIndex(int index)
        {
            // The table values are in kbps times 1000. For example, index 9 gives 128 * 1000 =
            // 128000.
            if (index == 0)
            {
                return 0;
            }
            else if (index == 1)
            {
                return 1000 * 32;
            }
            else if (index == 2)
            {
                return 1000 * 40;
            }
            else if (index == 3)
            {
                return 1000 * 48;
            }
            else if (index == 4)
            {
                return 1000 * 56;
            }
            else if (index == 5)
            {
                return 1000 * 64;
            }
            else if (index == 6)
            {
                return 1000 * 80;
            }
            else if (index == 7)
            {
                return 1000 * 96;
            }
            else if (index == 8)
            {
                return 1000 * 112;
            }
            else if (index == 9)
            {
                return 1000 * 128;
            }
            else if (index == 10)
            {
                return 1000 * 160;
            }
            else if (index == 11)
            {
                return 1000 * 192;
            }
            else if (index == 12)
            {
                return 1000 * 224;
            }
            else if (index == 13)
            {
                return 1000 * 256;
            }
            else if (index == 14)
            {
                return 1000 * 320;
            }
            else if (index == 15)
            {
                // The custom entry is index 15, the last of the 16 items. Its value is stored in
                // kbps and scaled here, so the default of 128 becomes 128000.
                return _iCustomAudioBitRate * 1000;
            }
            else
            {
                return 0;
            }
        }

        private int GetAudioSampleFormatByComboBoxIndex(int index)
        {
            if (index == 0)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_NONE;
            }
            else if (index == 1)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_U8;
            }
            else if (index == 2)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_S16;
            }
            else if (index == 3)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_S32;
            }
            else if (index == 4)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_FLT;
            }
            else if (index == 5)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_DBL;
            }
            else if (index == 6)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_U8P;
            }
            else if (index == 7)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_S16P;
            }
            else if (index == 8)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_S32P;
            }
            else if (index == 9)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_FLTP;
            }
            else if (index == 10)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_DBLP;
            }
            else if (index == 11)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_S64;
            }
            else if (index == 12)
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_S64P;
            }
            else
            {
                return CGTSampleFormat.AV_SAMPLE_FMT_NONE;
            }
        }

        private string GetOutputFormatExt()
        {
            // Reads the live selection. ActionStartConvert calls it once, before the loop, so one
            // run uses one extension throughout.
            int index = this.comboBoxOutputFormat.SelectedIndex;

            return GetOutputFormatByComboBoxIndex(index);
        }

        private async Task<int> StartConvertVideoAsync(
            string strSrcFile,
            string strOutputPath,
            string strOutputFilenameWithoutExt,
            string strOutputAudioFileNameExt,
            double doubleBeginTime,
            double doubleEndTime,
            int[] arrayUserSelectedStreamIndex,
            int iUserSelectedStreamCount,
            string strAudioCodec,
            int iAudioChannelCount,
            int iAudioSampleRate,
            Int64 i64AudioBitRate
            )
        {
            // All native calls for one piece run on a pool thread. The awaiting caller resumes on
            // the UI thread when the piece ends, because ActionStartConvert awaits from the UI
            // context.
            return await Task<int>.Run(() =>
            {
                // A fresh native instance for every file or cut range. It is freed at the end of
                // this lambda, so no instance outlives its piece.
                IntPtr instance = CGTV2AConverterDLL_X64.GetInstance().NewV2AConverterInstance();

                CGTV2AConverterDLL_X64.GetInstance().SetInputFile(instance, strSrcFile, strSrcFile.Length);
                CGTV2AConverterDLL_X64.GetInstance().SetOutputPath(instance, strOutputPath, strOutputPath.Length);
                CGTV2AConverterDLL_X64.GetInstance().SetOutputFileNameWithoutExt(instance, strOutputFilenameWithoutExt, strOutputFilenameWithoutExt.Length);
                CGTV2AConverterDLL_X64.GetInstance().SetOutputAudioFileExt(instance, strOutputAudioFileNameExt, strOutputAudioFileNameExt.Length);
                CGTV2AConverterDLL_X64.GetInstance().SetCallbackOnProgress(instance, _on_progress_videoconverter);
                CGTV2AConverterDLL_X64.GetInstance().SetCallbackOnComplete(instance, _on_complete_videoconverter);

                // For a whole file the caller passes 0 as the begin time and either 0 or the
                // 1800-second cap as the end time. Cut ranges pass their own times.
                CGTV2AConverterDLL_X64.GetInstance().SetBeginTime(instance, doubleBeginTime);
                CGTV2AConverterDLL_X64.GetInstance().SetEndTime(instance, doubleEndTime);

                CGTV2AConverterDLL_X64.GetInstance().SetAudioParameterCodec(instance, strAudioCodec, strAudioCodec.Length);
                CGTV2AConverterDLL_X64.GetInstance().SetAudioParameterChannleCount(instance, iAudioChannelCount);
                CGTV2AConverterDLL_X64.GetInstance().SetAudioParameterSampleRate(instance, iAudioSampleRate);
                CGTV2AConverterDLL_X64.GetInstance().SetAudioParameterBitRate(instance, i64AudioBitRate);
                // The sample format is always fixed to AV_SAMPLE_FMT_NONE here, whatever the UI
                // shows.
                CGTV2AConverterDLL_X64.GetInstance().SetAudioParameterSampleFmt(instance, CGTSampleFormat.AV_SAMPLE_FMT_NONE);

                CGTV2AConverterDLL_X64.GetInstance().SetUserSelectedStream(instance, arrayUserSelectedStreamIndex, iUserSelectedStreamCount);
                // -1 is passed as the audio output stream count, next to the user's track list set
                // on the previous line.
                CGTV2AConverterDLL_X64.GetInstance().SetOutputStreamCountAudio(instance, -1);

                // The instance is posted to the UI thread before StartConvert so that
                // ActionStopConvert can reach it while the conversion runs. This worker alone
                // frees the instance, and resets the field to IntPtr.Zero after that.
                _syncContext.Post(new SendOrPostCallback(UIFunction_OnUpdateConvertInstance), instance);
                // Its return code becomes the result of the awaited task. ActionStartConvert
                // treats 0 as success.
                int iRet = CGTV2AConverterDLL_X64.GetInstance().StartConvert(instance);
                // A failed conversion is stopped explicitly before the instance is freed.
                if (iRet != 0)
                {
                    CGTV2AConverterDLL_X64.GetInstance().StopConvert(instance);
                }
                // Freed before the handle field is cleared. A stop request posted in between could
                // still see the old handle through ActionStopConvert.
                CGTV2AConverterDLL_X64.GetInstance().FreeV2AConverterInstance(instance);
                _syncContext.Post(new SendOrPostCallback(UIFunction_OnUpdateConvertInstance), IntPtr.Zero);

                return iRet;
            });
        }

        /// <summary>
        /// StopConvert runs on a worker thread. The instance is not freed here: the start worker
        /// frees it once StartConvert returns. The field is reset on the UI thread.
        /// </summary>
        private async Task<int> StopConvertVideoAsync(IntPtr instance)
        {
            return await Task<int>.Run(() =>
            {
                // Only a stop request is sent here. The loop in ActionStartConvert also sees
                // _bIsUserCanncel and starts no further piece.
                int iRet = CGTV2AConverterDLL_X64.GetInstance().StopConvert(instance);

                // Clears the handle on the UI thread, as the start worker does after freeing. A
                // second stop click then finds IntPtr.Zero and skips the native call.
                _syncContext.Post(new SendOrPostCallback(UIFunction_OnUpdateConvertInstance), IntPtr.Zero);

                return iRet;
            });
        }
        private async void ActionStartConvert()
        {
            // The cancel flag and the result text are reset at the start of every run, so a
            // stopped or reported earlier run cannot leak into this one.
            _bIsUserCanncel = false;

            _strOperationMessage = "";

            // Set before anything is awaited. A click on buttonConverter during the run is then
            // routed to ActionStopConvert.
            _status = GTConvertStatus.Converting;

            // This count drives the total progress bar and the "[i/n]" status prefix. _tasks
            // cannot change during the run, because EnableForm(false) disables every control that
            // edits it.
            _iConvertTotalCount = _tasks.Count;
            _iConvertCurrentPostion = 0;

            // Disables the editing controls and turns the button text into stop.
            this.EnableForm(false);

            string strOutputFolder = this.textBoxOutputFolder.Text;
            strOutputFolder = strOutputFolder.TrimEnd('\\');//如果是根目录, C:\, 必须要去除反斜杠, 不然会产生错误的目标文件(D:\, 产生 D:\\xxx).

            if (!CGTCommon3.IsFileExist(strOutputFolder))
            {
                CGTCommon3.CreateLocalFolder(strOutputFolder);
            }

            //开始转换
            string strOutputFormatExt = GetOutputFormatExt();


            // All four audio settings are mapped once here. Each file and cut in this run gets the
            // same codec, channel count, sample rate and bit rate.
            int index_audio_codec = this.comboBoxAudioCodec.SelectedIndex;
            string strAudioCodec = GetAudioCodecNameByComboBoxIndex(index_audio_codec);

            int index_audio_channel_count = this.comboBoxAudioChannelCount.SelectedIndex;
            int iAudioChannelCount = GetAudioChannelCountByComboBoxIndex(index_audio_channel_count);

            int index_audio_sample_rate = this.comboBoxAudioSampleRate.SelectedIndex;
            int iAudioSampleRate = GetAudioSampleRateByComboBoxIndex(index_audio_sample_rate);

            int index_audio_bit_rate = this.comboBoxAudioBitRate.SelectedIndex;
            Int64 i64AudioBitRate = GetAudioBitRateByComboBoxIndex(index_audio_bit_rate);

            // Set when any piece returns a code other than 0 or -999999. It adds the localized
            // tips header to the result text.
            bool bIsExistConvetFailed = false;

            int iTaskCount = _tasks.Count;
            // Files run one after another. Each await yields to the UI thread, so progress posts
            // and the stop click are handled between and during pieces.
            for (int i = 0; i < _tasks.Count; i++)
            {
                // Checked before each file and again before each cut range. A stop therefore lets
                // the current piece end and starts no new one.
                if(_bIsUserCanncel == true)
                {
                    break;
                }

                CGTV2VTask task = _tasks[i];
                List<CGTCutTask> listCutTask = task._listCutTask;

                // This is the file index, not the cut index. It is the position that the total
                // progress formula multiplies by.
                _iConvertCurrentPostion = i;

                string strSrcFullFileName = task._strFullFilename;

                string strSrcFileName = CGTCommon3.GetFilenameInFullFilename(strSrcFullFileName);
                string strSrcFileNameWithoutExt = CGTCommon3.GetFilenameWithoutExtInFilename(strSrcFileName);
                string strDestFileNameWithoutExt = strSrcFileNameWithoutExt;

                int[] arrayUserSelectedStreamIndex = task._arrayUserSelectedTrackIndex;
                // The track array is passed to the native side with its length. Each piece of this
                // file uses the same track choice.
                int iUserSelectedStreamCount = task._arrayUserSelectedTrackIndex.Length;

                bool bIsPartConverting = false;

                // A null or empty cut list means the whole file is converted. Any range at all
                // switches the file to per-range conversion, with one output per range.
                if (listCutTask == null)
                {
                    bIsPartConverting = false;
                }
                else if (listCutTask.Count == 0)
                {
                    bIsPartConverting = false;
                }
                else
                {
                    bIsPartConverting = true;
                }

                string strDestFileNameForDisplay;//显示在界面上的提示.

                // Whole-file path. The destination base name starts as the source name without its
                // extension.
                if (!bIsPartConverting)
                {
                    double end_time = 0.000;

                    bool bIsRegister = CGTAppCommon2.GetInstance().IsRegister();

                    double total_time = CGTVideoInfoDLL_X64.GetVideoFileDuration(strSrcFullFileName);
                    // An unregistered copy converts at most 1800 seconds of a longer file. Shorter
                    // files, and every file in a registered copy, keep an end time of 0.
                    if (!bIsRegister)
                    {
                        if(total_time > 1800.0)
                        {
                            end_time = 1800.0;

                            // For example, 1800 rounds to 1800, integer division by 60 gives 30,
                            // and clip becomes "clip-30" followed by the localized minute unit.
                            int end_time_in_second = (int)Math.Round(end_time) / 60;
                            string strMinuteUnit = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Text_MinuteUnit");
                            strDestFileNameWithoutExt = string.Format("{0}-{1}{2}", strDestFileNameWithoutExt, end_time_in_second, strMinuteUnit);
                        }
                        else
                        {
                            strDestFileNameWithoutExt = strSrcFileNameWithoutExt;
                        }
                    }
                    else
                    {
                        strDestFileNameWithoutExt = strSrcFileNameWithoutExt;
                    }

                    // A one-based position, such as "[2/5]" for the second of five files.
                    string strTaskInfo = string.Format("[{0}/{1}]", i + 1, iTaskCount);

                    // The status line shows the displayed destination name, including the "-**"
                    // marker where the rule above adds it.
                    strDestFileNameForDisplay = this.GetDisplayDestFileName(strSrcFullFileName, strDestFileNameWithoutExt, strOutputFormatExt);
                    var strTmp = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_Converting"), strTaskInfo, strSrcFileName, strDestFileNameForDisplay);
                    this.toolStripStatusLabel.Text = strTmp;

                    // Begin 0 and end_time as set above. The output base name includes the minute
                    // suffix only when the cap applied.
                    int iRet = await StartConvertVideoAsync(strSrcFullFileName, strOutputFolder, strDestFileNameWithoutExt, strOutputFormatExt, 0, end_time, arrayUserSelectedStreamIndex, iUserSelectedStreamCount, strAudioCodec, iAudioChannelCount, iAudioSampleRate, i64AudioBitRate);
                    if (iRet == 0)
                    {
                        var strResult1 = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_ConvertSuccess"), strSrcFullFileName, strDestFileNameForDisplay);
                        _strOperationMessage = _strOperationMessage + "\n\n" + strResult1;
                    }
                    else
                    {
                        // A return of -999999 is neither counted as a failure nor reported, so a
                        // piece ending with it leaves no line in the result text.
                        if (iRet != -999999)
                        {
                            bIsExistConvetFailed = true;

                            var strResult2 = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_ConvertFailed"), strSrcFullFileName, strDestFileNameForDisplay, iRet);
                            _strOperationMessage = _strOperationMessage + "\n\n" + strResult2;
                        }
                    }
                }
                else
                {
                    // Per-range path. Every range produces its own piece and its own success or
                    // failure line, all under the same [i/n] prefix.
                    for (int j = 0; j < listCutTask.Count; j++)
                    {
                        // Stops between ranges of the same file as well as between files.
                        if(_bIsUserCanncel == true)
                        {
                            break;
                        }

                        CGTCutTask cut_task = listCutTask[j];

                        double part_converting_begin_time = cut_task._doubleBeginTime;
                        double part_converting_end_time = cut_task._doubleEndTime;

                        string strTaskInfo = string.Format("[{0}/{1}]", i + 1, iTaskCount);

                        // The displayed name carries the range times. The converter itself gets
                        // the plain base name plus the begin and end times.
                        strDestFileNameForDisplay = this.GetDisplayDestFileNameForPartConverting(strSrcFullFileName, strDestFileNameWithoutExt, strOutputFormatExt, part_converting_begin_time, part_converting_end_time);
                        var strTmp = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_Converting"), strTaskInfo, strSrcFileName, strDestFileNameForDisplay);
                        this.toolStripStatusLabel.Text = strTmp;

                        // No free-version cap is applied on this path. The range's own end time is
                        // passed as given.
                        int iRet = await StartConvertVideoAsync(strSrcFullFileName, strOutputFolder, strDestFileNameWithoutExt, strOutputFormatExt, part_converting_begin_time, part_converting_end_time, arrayUserSelectedStreamIndex, iUserSelectedStreamCount, strAudioCodec, iAudioChannelCount, iAudioSampleRate, i64AudioBitRate);
                        if (iRet == 0)
                        {
                            var strResult1 = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_ConvertSuccess"), strSrcFullFileName, strDestFileNameForDisplay);
                            _strOperationMessage = _strOperationMessage + "\n\n" + strResult1;
                        }
                        else
                        {
                            if (iRet != -999999)
                            {
                                bIsExistConvetFailed = true;

                                var strResult2 = string.Format(CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("MsgFormat_ConvertFailed"), strSrcFullFileName, strDestFileNameForDisplay, iRet);
                                _strOperationMessage = _strOperationMessage + "\n\n" + strResult2;
                            }
                        }
                    }
                }
            }

            // The result dialog appears only if at least one piece added a line. A run stopped
            // before the first piece finished shows none.
            if (_strOperationMessage != "")
            {
                _strOperationMessage = _strOperationMessage.Trim();
                // Failures put the localized tips text at the top. Success and failure lines stay
                // in the order the pieces ran.
                if (bIsExistConvetFailed == true)
                {
                    string strOperationWarmingTips = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_OperationTips");
                    _strOperationMessage = strOperationWarmingTips + "\n\n" + _strOperationMessage;
                }

                FormConverResultMessageBox frm = new()
                {
                    _message = _strOperationMessage
                };
                // Yes opens the output folder as typed in the text box, not the trimmed copy used
                // for conversion.
                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    CGTCommon3.ShellForWeb(this.textBoxOutputFolder.Text);
                }

            }

            // The state flips back to Ready only after the result dialog closes, so
            // buttonConverter keeps its stop role until then.
            _status = GTConvertStatus.Ready;

            this.EnableForm(true);

            string strStatusReady = CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Msg_StatusReady");
            this.toolStripStatusLabel.Text = strStatusReady;

            // The current bar was already zeroed by the completion callback. This resets the total
            // bar for the next run.
            this.progressBarTotalProgress.Value = 0;
        }

        private async void ActionStopConvert()
        {
            // Set first, so the conversion loop sees it even when no instance is live at the
            // moment.
            _bIsUserCanncel = true;

            // Nonzero only while the start worker has posted a live instance and not yet cleared
            // it.
            if(_instanceConverting != IntPtr.Zero)
            {
                await StopConvertVideoAsync(_instanceConverting);
            }
        }

        #region Common
        #region MenuFile
        private void menuItemAdd_Click(object sender, EventArgs e)
        {
            this.ActionAddFile();
        }

        private void menuItemRemove_Click(object sender, EventArgs e)
        {
            this.ActionRemoveFile();
        }

        private void menuItemClearAll_Click(object sender, EventArgs e)
        {
            this.ActionClearAllFile();
        }

        private void menuItemStart_Click(object sender, EventArgs e)
        {
            // Start and Stop menu items, and the matching toolbox buttons, all click
            // buttonConverter. Its handler then starts or stops according to _status.
            this.buttonConverter.PerformClick();
        }

        private void menuItemStop_Click(object sender, EventArgs e)
        {
            // The same toggle as Start. EnableForm keeps only the item that fits the current state
            // enabled.
            this.buttonConverter.PerformClick();
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            this.ActionAppClose();
        }
        #endregion

        #region MenuOptions
        private void menuItemSettings_Click(object sender, EventArgs e)
        {
            // Shown modally. Settings it saves are not reread here, except the values this form
            // fetches when it next needs them.
            FormSettings frm = new ();
            frm.ShowDialog();
        }
        #endregion

        #region MenuTool
        private void menuItemOtherProduct_AudioRecorder_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductMP3AudioRecorder();
        }

        private void menuItemOtherProduct_AudioEditor_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductAudioEditor();
        }

        private void menuItemOtherProduct_AudioConverter_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductAudioConverter();
        }

        private void menuItemOtherProduct_VoiceMonitor_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductVoiceMonitor();
        }

        private void menuItemOtherProduct_ScreenRecorder_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductScreenRecorder();
        }

        private void menuItemOtherProduct_VideoConverter_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductVideoConverter();
        }

        private void menuItemOtherProduct_CDBurner_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductCDBurner();
        }

        private void menuItemOtherProduct_CDRipper_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductCDRipper();
        }

        private void menuItemOtherProduct_BDBurner_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductBDBurner();
        }

        private void menuItemOtherProduct_Video2AudioConverter_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionProductVideo2AudioConverter();
        }
        #endregion

        #region MenuRegistration
        private void menuItemBuyNow_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ShellForBuyNowFullUrl();//此按钮不同的工具不同的URL
        }

        private void menuItemRegistrationNow_Click(object sender, EventArgs e)
        {
            this.ActionRegistrationNow();
        }
        #endregion

        #region MenuHelp
        private void menuItemHelpOnline_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionHelp();
        }

        private void menuItemHomePage_Click(object sender, EventArgs e)
        {
           CGTAppCommon2.GetInstance().ActionProductVideo2AudioConverter();
        }

        private void menuItemSupport_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionSupportEmail();
        }

        private void mainMenuItemFeedback_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionFeedback();
        }

        private void menuItemUpdate_Click(object sender, EventArgs e)
        {
            // Passing true makes this a check the user asked for. It reports "latest version" and
            // ignores the skipped-version code.
            ActionUpdateAsync(true);
        }
        #endregion

        #region ToolBox
        private void toolboxButtonAdd_Click(object sender, EventArgs e)
        {
            this.ActionAddFile();
        }

        private void toolboxButtonRemove_Click(object sender, EventArgs e)
        {
            this.ActionRemoveFile();
        }

        private void toolboxButtonStart_Click(object sender, EventArgs e)
        {
            // Goes through buttonConverter, like the menu items, so every start path sets up the
            // run the same way.
            this.buttonConverter.PerformClick();
        }

        private void toolboxButtonStop_Click(object sender, EventArgs e)
        {
            this.buttonConverter.PerformClick();
        }

        private void toolboxButtonRegistrationNow_Click(object sender, EventArgs e)
        {
            this.ActionRegistrationNow();
        }

        private void toolboxButtonHelp_Click(object sender, EventArgs e)
        {
            CGTAppCommon2.GetInstance().ActionHelp();
        }
        #endregion

        #region ListViewFilesButtons
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            this.ActionAddFile();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            this.ActionRemoveFile();
        }

        private void buttonCutAndCrop_Click(object sender, EventArgs e)
        {
            this.ActionShowCutTaskManager();
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            this.ActionPlay();
        }
        #endregion

        #region ConverterButton
        private void buttonConverter_Click(object sender, EventArgs e)
        {
            // The single decision point between starting and stopping. _status is Converting from
            // the start of ActionStartConvert until its result dialog closes.
            if (_status == GTConvertStatus.Ready)
            {
                this.ActionStartConvert();
            }
            else
            {
                this.ActionStopConvert();
            }
        }
        #endregion

        #region OutputFormat
        private void comboBoxOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnOutputFormatChanged();
        }
        #endregion

        #region OutputFolder
        private void buttonChangeOutputFolder_Click(object sender, EventArgs e)
        {
            // The dialog opens on the folder currently in the text box.
            folderBrowserDialog.SelectedPath = this.textBoxOutputFolder.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string strOutputFolder = folderBrowserDialog.SelectedPath;

                this.textBoxOutputFolder.Text = strOutputFolder;

                // Only a folder confirmed with OK is saved. FormMain_Load restores it on the next
                // start.
                CGTAppCommon2.GetInstance().SaveConfigOutputFolder(strOutputFolder);
            }
        }
        #endregion

        #region ListViewFilesMenu
        private void toolStripMenuItemCutAndCrop_Click(object sender, EventArgs e)
        {
            this.ActionShowCutTaskManager();
        }

        private void toolStripMenuItemSelectTracks_Click(object sender, EventArgs e)
        {
            this.ActionShowSelectTracks();
        }

        private void toolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            this.ActionAddFile();
        }

        private void toolStripMenuItemRemove_Click(object sender, EventArgs e)
        {
            this.ActionRemoveFile();
        }

        private void toolStripMenuItemClearAll_Click(object sender, EventArgs e)
        {
            this.ActionClearAllFile();
        }

        private void toolStripMenuItemPlay_Click(object sender, EventArgs e)
        {
            this.ActionPlay();
        }
        #endregion
        #endregion
		#region Local
        private void listViewFiles_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void menuItemCutAndCrop_Click(object sender, EventArgs e)
        {
            this.ActionShowCutTaskManager();
        }
        #endregion

        private void FormMain_DpiChanged(object sender, DpiChangedEventArgs e)
        {
            this.ReloadUI();
        }

        private void comboBoxAudioSampleRate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a change the user makes, not for the
            // SelectedIndex writes in OnOutputFormatChanged. The custom dialog therefore never
            // opens during a format reset.
            int index = this.comboBoxAudioSampleRate.SelectedIndex;
            int count = comboBoxAudioSampleRate.Items.Count;
            // The last item, index 12 of 13, is the custom entry. Cancelling the dialog keeps the
            // previous custom rate, and that rate is still used because the entry stays selected.
            if (index == count - 1)
            {
                FormCustomAudioSampleRate frm = new FormCustomAudioSampleRate();
                frm._sample_rate = _iCustomAudioSampleRate;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _iCustomAudioSampleRate = frm._sample_rate;

                    this.labelCustomAudioSampleRate.Text = this.GetDisplayTextAudioSampleRate(_iCustomAudioSampleRate);
                }
            }
        }

        private void comboBoxAudioSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.comboBoxAudioSampleRate.SelectedIndex;
            int count = comboBoxAudioSampleRate.Items.Count;
            // Unlike the committed event, this fires for programmatic changes too. The label's
            // visibility therefore always follows the selection.
            if (index == count - 1)
            {
                this.labelCustomAudioSampleRate.Visible = true;
            }
            else
            {
                this.labelCustomAudioSampleRate.Visible = false;
            }
        }

        private void comboBoxAudioBitRate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same pattern as the sample rate. The last item, index 15 of 16, opens
            // FormCustomAudioBitRate, and the value it returns is stored in kbps.
            int index =this.comboBoxAudioBitRate.SelectedIndex;
            int count = comboBoxAudioBitRate.Items.Count;
            if(index == count - 1)
            {
                FormCustomAudioBitRate frm = new FormCustomAudioBitRate();
                frm._bit_rate = _iCustomAudioBitRate;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _iCustomAudioBitRate = frm._bit_rate;

                    this.labelCustomAudioBitRate.Text = this.GetDisplayTextAudioBitRate(_iCustomAudioBitRate);
                }
            }
        }

        private void comboBoxAudioBitRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.comboBoxAudioBitRate.SelectedIndex;
            int count = comboBoxAudioBitRate.Items.Count;
            // The label is shown only while the custom bit-rate entry is selected, whether the
            // user or the code made that selection.
            if (index == count - 1)
            {
                this.labelCustomAudioBitRate.Visible = true;
            }
            else
            {
                this.labelCustomAudioBitRate.Visible = false;
            }
        }
    }
}
