namespace V2AConverter
{
    partial class FormMain
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            buttonPlay = new System.Windows.Forms.Button();
            buttonCutAndCrop = new System.Windows.Forms.Button();
            buttonRemove = new System.Windows.Forms.Button();
            buttonAdd = new System.Windows.Forms.Button();
            listViewFiles = new System.Windows.Forms.ListView();
            columnHeaderFile = new System.Windows.Forms.ColumnHeader();
            columnHeaderDuration = new System.Windows.Forms.ColumnHeader();
            columnHeaderCutAndCrop = new System.Windows.Forms.ColumnHeader();
            columnHeaderInfo = new System.Windows.Forms.ColumnHeader();
            contextMenuStripListViewFiles = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItemCutAndCrop = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItemSelectTracks = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemClearAll = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItemPlay = new System.Windows.Forms.ToolStripMenuItem();
            progressBarTotalProgress = new System.Windows.Forms.ProgressBar();
            labelTotalProgress = new System.Windows.Forms.Label();
            progressBarCurrentProgress = new System.Windows.Forms.ProgressBar();
            labelCurrentProgress = new System.Windows.Forms.Label();
            statusStrip = new System.Windows.Forms.StatusStrip();
            statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            mainMenuStrip = new System.Windows.Forms.MenuStrip();
            mainMenuFile = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemClearAll = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            mainMenuItemCutAndCrop = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            mainMenuItemStart = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            mainMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuOptions = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuTools = new System.Windows.Forms.ToolStripMenuItem();
            menuItemOtherProducts = new System.Windows.Forms.ToolStripMenuItem();
            menuItemOtherProduct_ScreenRecorder = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            menuItemOtherProduct_AudioEditor = new System.Windows.Forms.ToolStripMenuItem();
            menuItemOtherProduct_MP3AudioRecorder = new System.Windows.Forms.ToolStripMenuItem();
            menuItemOtherProduct_VoiceMonitor = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            menuItemOtherProduct_AudioConverter = new System.Windows.Forms.ToolStripMenuItem();
            menuItemOtherProduct_VideoConverter = new System.Windows.Forms.ToolStripMenuItem();
            menuItemOtherProduct_Video2AudioConverter = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            menuItemOtherProduct_CDBurner = new System.Windows.Forms.ToolStripMenuItem();
            menuItemOtherProduct_CDRipper = new System.Windows.Forms.ToolStripMenuItem();
            menuItemOtherProduct_BDBurner = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuRegistration = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemBuyNow = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemRegistrationNow = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemWebSite = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemSupport = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemFeedback = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuItemUpdate = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMain = new System.Windows.Forms.ToolStrip();
            toolboxButtonAdd = new System.Windows.Forms.ToolStripButton();
            toolboxButtonRemove = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolboxButtonStart = new System.Windows.Forms.ToolStripButton();
            toolboxButtonStop = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolboxButtonRegistrationNow = new System.Windows.Forms.ToolStripButton();
            toolboxButtonHelp = new System.Windows.Forms.ToolStripButton();
            groupBoxOutputFormat = new System.Windows.Forms.GroupBox();
            comboBoxOutputFormat = new System.Windows.Forms.ComboBox();
            labelOutputFormat = new System.Windows.Forms.Label();
            groupBoxAudioSettings = new System.Windows.Forms.GroupBox();
            labelCustomAudioBitRate = new System.Windows.Forms.Label();
            labelCustomAudioSampleRate = new System.Windows.Forms.Label();
            comboBoxAudioCodec = new System.Windows.Forms.ComboBox();
            comboBoxAudioBitRate = new System.Windows.Forms.ComboBox();
            comboBoxAudioSampleRate = new System.Windows.Forms.ComboBox();
            comboBoxAudioChannelCount = new System.Windows.Forms.ComboBox();
            labelAudioCodec = new System.Windows.Forms.Label();
            labelAudioBitRate = new System.Windows.Forms.Label();
            labelAudioSampleRate = new System.Windows.Forms.Label();
            labelAudioChannelCount = new System.Windows.Forms.Label();
            groupBoxOutputFolder = new System.Windows.Forms.GroupBox();
            buttonChangeOutputFolder = new System.Windows.Forms.Button();
            textBoxOutputFolder = new System.Windows.Forms.TextBox();
            labelOutputFolder = new System.Windows.Forms.Label();
            buttonConverter = new System.Windows.Forms.Button();
            openFileDialogAddAudioFile = new System.Windows.Forms.OpenFileDialog();
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            imageListMainMenuApp1X = new System.Windows.Forms.ImageList(components);
            imageListMainMenuApp1Dot5X = new System.Windows.Forms.ImageList(components);
            imageListMainMenuApp2X = new System.Windows.Forms.ImageList(components);
            imageListRegistrationAndHelp1X = new System.Windows.Forms.ImageList(components);
            imageListRegistrationAndHelp1Dot5X = new System.Windows.Forms.ImageList(components);
            imageListRegistrationAndHelp2X = new System.Windows.Forms.ImageList(components);
            imageListProducts1X = new System.Windows.Forms.ImageList(components);
            imageListProducts1Dot5X = new System.Windows.Forms.ImageList(components);
            imageListProducts2X = new System.Windows.Forms.ImageList(components);
            imageListToolBox1X = new System.Windows.Forms.ImageList(components);
            imageListToolBox1Dot5X = new System.Windows.Forms.ImageList(components);
            imageListToolBox2X = new System.Windows.Forms.ImageList(components);
            imageListContextMenuListViewFiles1X = new System.Windows.Forms.ImageList(components);
            imageListContextMenuListViewFiles1Dot5X = new System.Windows.Forms.ImageList(components);
            imageListContextMenuListViewFiles2X = new System.Windows.Forms.ImageList(components);
            contextMenuStripListViewFiles.SuspendLayout();
            statusStrip.SuspendLayout();
            mainMenuStrip.SuspendLayout();
            toolStripMain.SuspendLayout();
            groupBoxOutputFormat.SuspendLayout();
            groupBoxAudioSettings.SuspendLayout();
            groupBoxOutputFolder.SuspendLayout();
            SuspendLayout();
            // 
            // buttonPlay
            // 
            resources.ApplyResources(buttonPlay, "buttonPlay");
            buttonPlay.Name = "buttonPlay";
            buttonPlay.UseVisualStyleBackColor = true;
            buttonPlay.Click += buttonPlay_Click;
            // 
            // buttonCutAndCrop
            // 
            resources.ApplyResources(buttonCutAndCrop, "buttonCutAndCrop");
            buttonCutAndCrop.Name = "buttonCutAndCrop";
            buttonCutAndCrop.UseVisualStyleBackColor = true;
            buttonCutAndCrop.Click += buttonCutAndCrop_Click;
            // 
            // buttonRemove
            // 
            resources.ApplyResources(buttonRemove, "buttonRemove");
            buttonRemove.Name = "buttonRemove";
            buttonRemove.UseVisualStyleBackColor = true;
            buttonRemove.Click += buttonRemove_Click;
            // 
            // buttonAdd
            // 
            resources.ApplyResources(buttonAdd, "buttonAdd");
            buttonAdd.Name = "buttonAdd";
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += buttonAdd_Click;
            // 
            // listViewFiles
            // 
            resources.ApplyResources(listViewFiles, "listViewFiles");
            listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeaderFile, columnHeaderDuration, columnHeaderCutAndCrop, columnHeaderInfo });
            listViewFiles.ContextMenuStrip = contextMenuStripListViewFiles;
            listViewFiles.FullRowSelect = true;
            listViewFiles.GridLines = true;
            listViewFiles.Name = "listViewFiles";
            listViewFiles.ShowItemToolTips = true;
            listViewFiles.UseCompatibleStateImageBehavior = false;
            listViewFiles.View = System.Windows.Forms.View.Details;
            listViewFiles.SelectedIndexChanged += listViewFiles_SelectedIndexChanged;
            // 
            // columnHeaderFile
            // 
            resources.ApplyResources(columnHeaderFile, "columnHeaderFile");
            // 
            // columnHeaderDuration
            // 
            resources.ApplyResources(columnHeaderDuration, "columnHeaderDuration");
            // 
            // columnHeaderCutAndCrop
            // 
            resources.ApplyResources(columnHeaderCutAndCrop, "columnHeaderCutAndCrop");
            // 
            // columnHeaderInfo
            // 
            resources.ApplyResources(columnHeaderInfo, "columnHeaderInfo");
            // 
            // contextMenuStripListViewFiles
            // 
            contextMenuStripListViewFiles.ImageScalingSize = new System.Drawing.Size(32, 32);
            contextMenuStripListViewFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItemCutAndCrop, toolStripSeparator7, toolStripMenuItemSelectTracks, toolStripSeparator1, toolStripMenuItemAdd, toolStripMenuItemRemove, toolStripMenuItemClearAll, toolStripSeparator4, toolStripMenuItemPlay });
            contextMenuStripListViewFiles.Name = "contextMenuStripListViewFiles";
            resources.ApplyResources(contextMenuStripListViewFiles, "contextMenuStripListViewFiles");
            // 
            // toolStripMenuItemCutAndCrop
            // 
            resources.ApplyResources(toolStripMenuItemCutAndCrop, "toolStripMenuItemCutAndCrop");
            toolStripMenuItemCutAndCrop.Name = "toolStripMenuItemCutAndCrop";
            toolStripMenuItemCutAndCrop.Click += toolStripMenuItemCutAndCrop_Click;
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripMenuItemSelectTracks
            // 
            toolStripMenuItemSelectTracks.Name = "toolStripMenuItemSelectTracks";
            resources.ApplyResources(toolStripMenuItemSelectTracks, "toolStripMenuItemSelectTracks");
            toolStripMenuItemSelectTracks.Click += toolStripMenuItemSelectTracks_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItemAdd
            // 
            resources.ApplyResources(toolStripMenuItemAdd, "toolStripMenuItemAdd");
            toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            toolStripMenuItemAdd.Click += toolStripMenuItemAdd_Click;
            // 
            // toolStripMenuItemRemove
            // 
            resources.ApplyResources(toolStripMenuItemRemove, "toolStripMenuItemRemove");
            toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
            toolStripMenuItemRemove.Click += toolStripMenuItemRemove_Click;
            // 
            // toolStripMenuItemClearAll
            // 
            toolStripMenuItemClearAll.Name = "toolStripMenuItemClearAll";
            resources.ApplyResources(toolStripMenuItemClearAll, "toolStripMenuItemClearAll");
            toolStripMenuItemClearAll.Click += toolStripMenuItemClearAll_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripMenuItemPlay
            // 
            resources.ApplyResources(toolStripMenuItemPlay, "toolStripMenuItemPlay");
            toolStripMenuItemPlay.Name = "toolStripMenuItemPlay";
            toolStripMenuItemPlay.Click += toolStripMenuItemPlay_Click;
            // 
            // progressBarTotalProgress
            // 
            resources.ApplyResources(progressBarTotalProgress, "progressBarTotalProgress");
            progressBarTotalProgress.Name = "progressBarTotalProgress";
            // 
            // labelTotalProgress
            // 
            resources.ApplyResources(labelTotalProgress, "labelTotalProgress");
            labelTotalProgress.Name = "labelTotalProgress";
            // 
            // progressBarCurrentProgress
            // 
            resources.ApplyResources(progressBarCurrentProgress, "progressBarCurrentProgress");
            progressBarCurrentProgress.Name = "progressBarCurrentProgress";
            // 
            // labelCurrentProgress
            // 
            resources.ApplyResources(labelCurrentProgress, "labelCurrentProgress");
            labelCurrentProgress.Name = "labelCurrentProgress";
            // 
            // statusStrip
            // 
            statusStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { statusLabel, toolStripStatusLabel });
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.Name = "statusStrip";
            // 
            // statusLabel
            // 
            statusLabel.Name = "statusLabel";
            resources.ApplyResources(statusLabel, "statusLabel");
            // 
            // toolStripStatusLabel
            // 
            toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // mainMenuStrip
            // 
            mainMenuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mainMenuFile, mainMenuOptions, mainMenuTools, mainMenuRegistration, mainMenuHelp });
            resources.ApplyResources(mainMenuStrip, "mainMenuStrip");
            mainMenuStrip.Name = "mainMenuStrip";
            // 
            // mainMenuFile
            // 
            mainMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mainMenuItemAdd, mainMenuItemRemove, mainMenuItemClearAll, toolStripMenuItem2, mainMenuItemCutAndCrop, toolStripSeparator6, mainMenuItemStart, mainMenuItemStop, toolStripSeparator5, mainMenuItemExit });
            mainMenuFile.Name = "mainMenuFile";
            resources.ApplyResources(mainMenuFile, "mainMenuFile");
            // 
            // mainMenuItemAdd
            // 
            resources.ApplyResources(mainMenuItemAdd, "mainMenuItemAdd");
            mainMenuItemAdd.Name = "mainMenuItemAdd";
            mainMenuItemAdd.Click += menuItemAdd_Click;
            // 
            // mainMenuItemRemove
            // 
            resources.ApplyResources(mainMenuItemRemove, "mainMenuItemRemove");
            mainMenuItemRemove.Name = "mainMenuItemRemove";
            mainMenuItemRemove.Click += menuItemRemove_Click;
            // 
            // mainMenuItemClearAll
            // 
            resources.ApplyResources(mainMenuItemClearAll, "mainMenuItemClearAll");
            mainMenuItemClearAll.Name = "mainMenuItemClearAll";
            mainMenuItemClearAll.Click += menuItemClearAll_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // mainMenuItemCutAndCrop
            // 
            resources.ApplyResources(mainMenuItemCutAndCrop, "mainMenuItemCutAndCrop");
            mainMenuItemCutAndCrop.Name = "mainMenuItemCutAndCrop";
            mainMenuItemCutAndCrop.Click += menuItemCutAndCrop_Click;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
            // 
            // mainMenuItemStart
            // 
            resources.ApplyResources(mainMenuItemStart, "mainMenuItemStart");
            mainMenuItemStart.Name = "mainMenuItemStart";
            mainMenuItemStart.Click += menuItemStart_Click;
            // 
            // mainMenuItemStop
            // 
            resources.ApplyResources(mainMenuItemStop, "mainMenuItemStop");
            mainMenuItemStop.Name = "mainMenuItemStop";
            mainMenuItemStop.Click += menuItemStop_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // mainMenuItemExit
            // 
            resources.ApplyResources(mainMenuItemExit, "mainMenuItemExit");
            mainMenuItemExit.Name = "mainMenuItemExit";
            mainMenuItemExit.Click += menuItemExit_Click;
            // 
            // mainMenuOptions
            // 
            mainMenuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mainMenuItemSettings });
            mainMenuOptions.Name = "mainMenuOptions";
            resources.ApplyResources(mainMenuOptions, "mainMenuOptions");
            // 
            // mainMenuItemSettings
            // 
            resources.ApplyResources(mainMenuItemSettings, "mainMenuItemSettings");
            mainMenuItemSettings.Name = "mainMenuItemSettings";
            mainMenuItemSettings.Click += menuItemSettings_Click;
            // 
            // mainMenuTools
            // 
            mainMenuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { menuItemOtherProducts });
            mainMenuTools.Name = "mainMenuTools";
            resources.ApplyResources(mainMenuTools, "mainMenuTools");
            // 
            // menuItemOtherProducts
            // 
            menuItemOtherProducts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { menuItemOtherProduct_ScreenRecorder, toolStripSeparator8, menuItemOtherProduct_AudioEditor, menuItemOtherProduct_MP3AudioRecorder, menuItemOtherProduct_VoiceMonitor, toolStripSeparator9, menuItemOtherProduct_AudioConverter, menuItemOtherProduct_VideoConverter, menuItemOtherProduct_Video2AudioConverter, toolStripMenuItem1, menuItemOtherProduct_CDBurner, menuItemOtherProduct_CDRipper, menuItemOtherProduct_BDBurner });
            resources.ApplyResources(menuItemOtherProducts, "menuItemOtherProducts");
            menuItemOtherProducts.Name = "menuItemOtherProducts";
            // 
            // menuItemOtherProduct_ScreenRecorder
            // 
            resources.ApplyResources(menuItemOtherProduct_ScreenRecorder, "menuItemOtherProduct_ScreenRecorder");
            menuItemOtherProduct_ScreenRecorder.Name = "menuItemOtherProduct_ScreenRecorder";
            menuItemOtherProduct_ScreenRecorder.Click += menuItemOtherProduct_ScreenRecorder_Click;
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
            // 
            // menuItemOtherProduct_AudioEditor
            // 
            resources.ApplyResources(menuItemOtherProduct_AudioEditor, "menuItemOtherProduct_AudioEditor");
            menuItemOtherProduct_AudioEditor.Name = "menuItemOtherProduct_AudioEditor";
            menuItemOtherProduct_AudioEditor.Click += menuItemOtherProduct_AudioEditor_Click;
            // 
            // menuItemOtherProduct_MP3AudioRecorder
            // 
            resources.ApplyResources(menuItemOtherProduct_MP3AudioRecorder, "menuItemOtherProduct_MP3AudioRecorder");
            menuItemOtherProduct_MP3AudioRecorder.Name = "menuItemOtherProduct_MP3AudioRecorder";
            menuItemOtherProduct_MP3AudioRecorder.Click += menuItemOtherProduct_AudioRecorder_Click;
            // 
            // menuItemOtherProduct_VoiceMonitor
            // 
            menuItemOtherProduct_VoiceMonitor.Name = "menuItemOtherProduct_VoiceMonitor";
            resources.ApplyResources(menuItemOtherProduct_VoiceMonitor, "menuItemOtherProduct_VoiceMonitor");
            menuItemOtherProduct_VoiceMonitor.Click += menuItemOtherProduct_VoiceMonitor_Click;
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");
            // 
            // menuItemOtherProduct_AudioConverter
            // 
            menuItemOtherProduct_AudioConverter.Name = "menuItemOtherProduct_AudioConverter";
            resources.ApplyResources(menuItemOtherProduct_AudioConverter, "menuItemOtherProduct_AudioConverter");
            menuItemOtherProduct_AudioConverter.Click += menuItemOtherProduct_AudioConverter_Click;
            // 
            // menuItemOtherProduct_VideoConverter
            // 
            menuItemOtherProduct_VideoConverter.Name = "menuItemOtherProduct_VideoConverter";
            resources.ApplyResources(menuItemOtherProduct_VideoConverter, "menuItemOtherProduct_VideoConverter");
            menuItemOtherProduct_VideoConverter.Click += menuItemOtherProduct_VideoConverter_Click;
            // 
            // menuItemOtherProduct_Video2AudioConverter
            // 
            menuItemOtherProduct_Video2AudioConverter.Name = "menuItemOtherProduct_Video2AudioConverter";
            resources.ApplyResources(menuItemOtherProduct_Video2AudioConverter, "menuItemOtherProduct_Video2AudioConverter");
            menuItemOtherProduct_Video2AudioConverter.Click += menuItemOtherProduct_Video2AudioConverter_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // menuItemOtherProduct_CDBurner
            // 
            resources.ApplyResources(menuItemOtherProduct_CDBurner, "menuItemOtherProduct_CDBurner");
            menuItemOtherProduct_CDBurner.Name = "menuItemOtherProduct_CDBurner";
            menuItemOtherProduct_CDBurner.Click += menuItemOtherProduct_CDBurner_Click;
            // 
            // menuItemOtherProduct_CDRipper
            // 
            resources.ApplyResources(menuItemOtherProduct_CDRipper, "menuItemOtherProduct_CDRipper");
            menuItemOtherProduct_CDRipper.Name = "menuItemOtherProduct_CDRipper";
            menuItemOtherProduct_CDRipper.Click += menuItemOtherProduct_CDRipper_Click;
            // 
            // menuItemOtherProduct_BDBurner
            // 
            resources.ApplyResources(menuItemOtherProduct_BDBurner, "menuItemOtherProduct_BDBurner");
            menuItemOtherProduct_BDBurner.Name = "menuItemOtherProduct_BDBurner";
            menuItemOtherProduct_BDBurner.Click += menuItemOtherProduct_BDBurner_Click;
            // 
            // mainMenuRegistration
            // 
            mainMenuRegistration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mainMenuItemBuyNow, mainMenuItemRegistrationNow });
            mainMenuRegistration.Name = "mainMenuRegistration";
            resources.ApplyResources(mainMenuRegistration, "mainMenuRegistration");
            // 
            // mainMenuItemBuyNow
            // 
            mainMenuItemBuyNow.Name = "mainMenuItemBuyNow";
            resources.ApplyResources(mainMenuItemBuyNow, "mainMenuItemBuyNow");
            mainMenuItemBuyNow.Click += menuItemBuyNow_Click;
            // 
            // mainMenuItemRegistrationNow
            // 
            mainMenuItemRegistrationNow.Name = "mainMenuItemRegistrationNow";
            resources.ApplyResources(mainMenuItemRegistrationNow, "mainMenuItemRegistrationNow");
            mainMenuItemRegistrationNow.Click += menuItemRegistrationNow_Click;
            // 
            // mainMenuHelp
            // 
            mainMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mainMenuItemHelp, mainMenuItemWebSite, mainMenuItemSupport, mainMenuItemFeedback, mainMenuItemUpdate });
            mainMenuHelp.Name = "mainMenuHelp";
            resources.ApplyResources(mainMenuHelp, "mainMenuHelp");
            // 
            // mainMenuItemHelp
            // 
            mainMenuItemHelp.Name = "mainMenuItemHelp";
            resources.ApplyResources(mainMenuItemHelp, "mainMenuItemHelp");
            mainMenuItemHelp.Click += menuItemHelpOnline_Click;
            // 
            // mainMenuItemWebSite
            // 
            mainMenuItemWebSite.Name = "mainMenuItemWebSite";
            resources.ApplyResources(mainMenuItemWebSite, "mainMenuItemWebSite");
            mainMenuItemWebSite.Click += menuItemHomePage_Click;
            // 
            // mainMenuItemSupport
            // 
            mainMenuItemSupport.Name = "mainMenuItemSupport";
            resources.ApplyResources(mainMenuItemSupport, "mainMenuItemSupport");
            mainMenuItemSupport.Click += menuItemSupport_Click;
            // 
            // mainMenuItemFeedback
            // 
            mainMenuItemFeedback.Name = "mainMenuItemFeedback";
            resources.ApplyResources(mainMenuItemFeedback, "mainMenuItemFeedback");
            mainMenuItemFeedback.Click += mainMenuItemFeedback_Click;
            // 
            // mainMenuItemUpdate
            // 
            mainMenuItemUpdate.Name = "mainMenuItemUpdate";
            resources.ApplyResources(mainMenuItemUpdate, "mainMenuItemUpdate");
            mainMenuItemUpdate.Click += menuItemUpdate_Click;
            // 
            // toolStripMain
            // 
            toolStripMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(toolStripMain, "toolStripMain");
            toolStripMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolboxButtonAdd, toolboxButtonRemove, toolStripSeparator3, toolboxButtonStart, toolboxButtonStop, toolStripSeparator2, toolboxButtonRegistrationNow, toolboxButtonHelp });
            toolStripMain.Name = "toolStripMain";
            // 
            // toolboxButtonAdd
            // 
            resources.ApplyResources(toolboxButtonAdd, "toolboxButtonAdd");
            toolboxButtonAdd.Name = "toolboxButtonAdd";
            toolboxButtonAdd.Click += toolboxButtonAdd_Click;
            // 
            // toolboxButtonRemove
            // 
            resources.ApplyResources(toolboxButtonRemove, "toolboxButtonRemove");
            toolboxButtonRemove.Name = "toolboxButtonRemove";
            toolboxButtonRemove.Click += toolboxButtonRemove_Click;
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolboxButtonStart
            // 
            toolboxButtonStart.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(toolboxButtonStart, "toolboxButtonStart");
            toolboxButtonStart.Name = "toolboxButtonStart";
            toolboxButtonStart.Click += toolboxButtonStart_Click;
            // 
            // toolboxButtonStop
            // 
            resources.ApplyResources(toolboxButtonStop, "toolboxButtonStop");
            toolboxButtonStop.Name = "toolboxButtonStop";
            toolboxButtonStop.Click += toolboxButtonStop_Click;
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolboxButtonRegistrationNow
            // 
            resources.ApplyResources(toolboxButtonRegistrationNow, "toolboxButtonRegistrationNow");
            toolboxButtonRegistrationNow.Name = "toolboxButtonRegistrationNow";
            toolboxButtonRegistrationNow.Click += toolboxButtonRegistrationNow_Click;
            // 
            // toolboxButtonHelp
            // 
            resources.ApplyResources(toolboxButtonHelp, "toolboxButtonHelp");
            toolboxButtonHelp.Name = "toolboxButtonHelp";
            toolboxButtonHelp.Click += toolboxButtonHelp_Click;
            // 
            // groupBoxOutputFormat
            // 
            resources.ApplyResources(groupBoxOutputFormat, "groupBoxOutputFormat");
            groupBoxOutputFormat.Controls.Add(comboBoxOutputFormat);
            groupBoxOutputFormat.Controls.Add(labelOutputFormat);
            groupBoxOutputFormat.Name = "groupBoxOutputFormat";
            groupBoxOutputFormat.TabStop = false;
            // 
            // comboBoxOutputFormat
            // 
            resources.ApplyResources(comboBoxOutputFormat, "comboBoxOutputFormat");
            comboBoxOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxOutputFormat.FormattingEnabled = true;
            comboBoxOutputFormat.Items.AddRange(new object[] { resources.GetString("comboBoxOutputFormat.Items"), resources.GetString("comboBoxOutputFormat.Items1"), resources.GetString("comboBoxOutputFormat.Items2"), resources.GetString("comboBoxOutputFormat.Items3"), resources.GetString("comboBoxOutputFormat.Items4"), resources.GetString("comboBoxOutputFormat.Items5"), resources.GetString("comboBoxOutputFormat.Items6"), resources.GetString("comboBoxOutputFormat.Items7"), resources.GetString("comboBoxOutputFormat.Items8") });
            comboBoxOutputFormat.Name = "comboBoxOutputFormat";
            comboBoxOutputFormat.SelectedIndexChanged += comboBoxOutputFormat_SelectedIndexChanged;
            // 
            // labelOutputFormat
            // 
            resources.ApplyResources(labelOutputFormat, "labelOutputFormat");
            labelOutputFormat.Name = "labelOutputFormat";
            // 
            // groupBoxAudioSettings
            // 
            resources.ApplyResources(groupBoxAudioSettings, "groupBoxAudioSettings");
            groupBoxAudioSettings.Controls.Add(labelCustomAudioBitRate);
            groupBoxAudioSettings.Controls.Add(labelCustomAudioSampleRate);
            groupBoxAudioSettings.Controls.Add(comboBoxAudioCodec);
            groupBoxAudioSettings.Controls.Add(comboBoxAudioBitRate);
            groupBoxAudioSettings.Controls.Add(comboBoxAudioSampleRate);
            groupBoxAudioSettings.Controls.Add(comboBoxAudioChannelCount);
            groupBoxAudioSettings.Controls.Add(labelAudioCodec);
            groupBoxAudioSettings.Controls.Add(labelAudioBitRate);
            groupBoxAudioSettings.Controls.Add(labelAudioSampleRate);
            groupBoxAudioSettings.Controls.Add(labelAudioChannelCount);
            groupBoxAudioSettings.Name = "groupBoxAudioSettings";
            groupBoxAudioSettings.TabStop = false;
            // 
            // labelCustomAudioBitRate
            // 
            resources.ApplyResources(labelCustomAudioBitRate, "labelCustomAudioBitRate");
            labelCustomAudioBitRate.ForeColor = System.Drawing.Color.OrangeRed;
            labelCustomAudioBitRate.Name = "labelCustomAudioBitRate";
            // 
            // labelCustomAudioSampleRate
            // 
            resources.ApplyResources(labelCustomAudioSampleRate, "labelCustomAudioSampleRate");
            labelCustomAudioSampleRate.ForeColor = System.Drawing.Color.OrangeRed;
            labelCustomAudioSampleRate.Name = "labelCustomAudioSampleRate";
            // 
            // comboBoxAudioCodec
            // 
            resources.ApplyResources(comboBoxAudioCodec, "comboBoxAudioCodec");
            comboBoxAudioCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxAudioCodec.FormattingEnabled = true;
            comboBoxAudioCodec.Items.AddRange(new object[] { resources.GetString("comboBoxAudioCodec.Items") });
            comboBoxAudioCodec.Name = "comboBoxAudioCodec";
            // 
            // comboBoxAudioBitRate
            // 
            comboBoxAudioBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxAudioBitRate.FormattingEnabled = true;
            comboBoxAudioBitRate.Items.AddRange(new object[] { resources.GetString("comboBoxAudioBitRate.Items"), resources.GetString("comboBoxAudioBitRate.Items1"), resources.GetString("comboBoxAudioBitRate.Items2"), resources.GetString("comboBoxAudioBitRate.Items3"), resources.GetString("comboBoxAudioBitRate.Items4"), resources.GetString("comboBoxAudioBitRate.Items5"), resources.GetString("comboBoxAudioBitRate.Items6"), resources.GetString("comboBoxAudioBitRate.Items7"), resources.GetString("comboBoxAudioBitRate.Items8"), resources.GetString("comboBoxAudioBitRate.Items9"), resources.GetString("comboBoxAudioBitRate.Items10"), resources.GetString("comboBoxAudioBitRate.Items11"), resources.GetString("comboBoxAudioBitRate.Items12"), resources.GetString("comboBoxAudioBitRate.Items13"), resources.GetString("comboBoxAudioBitRate.Items14"), resources.GetString("comboBoxAudioBitRate.Items15") });
            resources.ApplyResources(comboBoxAudioBitRate, "comboBoxAudioBitRate");
            comboBoxAudioBitRate.Name = "comboBoxAudioBitRate";
            comboBoxAudioBitRate.SelectedIndexChanged += comboBoxAudioBitRate_SelectedIndexChanged;
            comboBoxAudioBitRate.SelectionChangeCommitted += comboBoxAudioBitRate_SelectionChangeCommitted;
            // 
            // comboBoxAudioSampleRate
            // 
            resources.ApplyResources(comboBoxAudioSampleRate, "comboBoxAudioSampleRate");
            comboBoxAudioSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxAudioSampleRate.FormattingEnabled = true;
            comboBoxAudioSampleRate.Items.AddRange(new object[] { resources.GetString("comboBoxAudioSampleRate.Items"), resources.GetString("comboBoxAudioSampleRate.Items1"), resources.GetString("comboBoxAudioSampleRate.Items2"), resources.GetString("comboBoxAudioSampleRate.Items3"), resources.GetString("comboBoxAudioSampleRate.Items4"), resources.GetString("comboBoxAudioSampleRate.Items5"), resources.GetString("comboBoxAudioSampleRate.Items6"), resources.GetString("comboBoxAudioSampleRate.Items7"), resources.GetString("comboBoxAudioSampleRate.Items8"), resources.GetString("comboBoxAudioSampleRate.Items9"), resources.GetString("comboBoxAudioSampleRate.Items10"), resources.GetString("comboBoxAudioSampleRate.Items11"), resources.GetString("comboBoxAudioSampleRate.Items12") });
            comboBoxAudioSampleRate.Name = "comboBoxAudioSampleRate";
            comboBoxAudioSampleRate.SelectedIndexChanged += comboBoxAudioSampleRate_SelectedIndexChanged;
            comboBoxAudioSampleRate.SelectionChangeCommitted += comboBoxAudioSampleRate_SelectionChangeCommitted;
            // 
            // comboBoxAudioChannelCount
            // 
            comboBoxAudioChannelCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxAudioChannelCount.FormattingEnabled = true;
            comboBoxAudioChannelCount.Items.AddRange(new object[] { resources.GetString("comboBoxAudioChannelCount.Items"), resources.GetString("comboBoxAudioChannelCount.Items1"), resources.GetString("comboBoxAudioChannelCount.Items2") });
            resources.ApplyResources(comboBoxAudioChannelCount, "comboBoxAudioChannelCount");
            comboBoxAudioChannelCount.Name = "comboBoxAudioChannelCount";
            // 
            // labelAudioCodec
            // 
            resources.ApplyResources(labelAudioCodec, "labelAudioCodec");
            labelAudioCodec.Name = "labelAudioCodec";
            // 
            // labelAudioBitRate
            // 
            resources.ApplyResources(labelAudioBitRate, "labelAudioBitRate");
            labelAudioBitRate.Name = "labelAudioBitRate";
            // 
            // labelAudioSampleRate
            // 
            resources.ApplyResources(labelAudioSampleRate, "labelAudioSampleRate");
            labelAudioSampleRate.Name = "labelAudioSampleRate";
            // 
            // labelAudioChannelCount
            // 
            resources.ApplyResources(labelAudioChannelCount, "labelAudioChannelCount");
            labelAudioChannelCount.Name = "labelAudioChannelCount";
            // 
            // groupBoxOutputFolder
            // 
            resources.ApplyResources(groupBoxOutputFolder, "groupBoxOutputFolder");
            groupBoxOutputFolder.Controls.Add(buttonChangeOutputFolder);
            groupBoxOutputFolder.Controls.Add(textBoxOutputFolder);
            groupBoxOutputFolder.Controls.Add(labelOutputFolder);
            groupBoxOutputFolder.Name = "groupBoxOutputFolder";
            groupBoxOutputFolder.TabStop = false;
            // 
            // buttonChangeOutputFolder
            // 
            resources.ApplyResources(buttonChangeOutputFolder, "buttonChangeOutputFolder");
            buttonChangeOutputFolder.Name = "buttonChangeOutputFolder";
            buttonChangeOutputFolder.UseVisualStyleBackColor = true;
            buttonChangeOutputFolder.Click += buttonChangeOutputFolder_Click;
            // 
            // textBoxOutputFolder
            // 
            resources.ApplyResources(textBoxOutputFolder, "textBoxOutputFolder");
            textBoxOutputFolder.Name = "textBoxOutputFolder";
            // 
            // labelOutputFolder
            // 
            resources.ApplyResources(labelOutputFolder, "labelOutputFolder");
            labelOutputFolder.Name = "labelOutputFolder";
            // 
            // buttonConverter
            // 
            resources.ApplyResources(buttonConverter, "buttonConverter");
            buttonConverter.Name = "buttonConverter";
            buttonConverter.UseVisualStyleBackColor = true;
            buttonConverter.Click += buttonConverter_Click;
            // 
            // openFileDialogAddAudioFile
            // 
            resources.ApplyResources(openFileDialogAddAudioFile, "openFileDialogAddAudioFile");
            openFileDialogAddAudioFile.Multiselect = true;
            // 
            // imageListMainMenuApp1X
            // 
            imageListMainMenuApp1X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListMainMenuApp1X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListMainMenuApp1X.ImageStream");
            imageListMainMenuApp1X.TransparentColor = System.Drawing.Color.Transparent;
            imageListMainMenuApp1X.Images.SetKeyName(0, "icon_add16x16.png");
            imageListMainMenuApp1X.Images.SetKeyName(1, "icon_sub16x16.png");
            imageListMainMenuApp1X.Images.SetKeyName(2, "icon_clear_all16x16.png");
            imageListMainMenuApp1X.Images.SetKeyName(3, "icon_cut16x16.png");
            imageListMainMenuApp1X.Images.SetKeyName(4, "icon_start16x16.png");
            imageListMainMenuApp1X.Images.SetKeyName(5, "icon_stop16x16.png");
            imageListMainMenuApp1X.Images.SetKeyName(6, "icon_close16x16.png");
            imageListMainMenuApp1X.Images.SetKeyName(7, "icon_settings16x16.png");
            // 
            // imageListMainMenuApp1Dot5X
            // 
            imageListMainMenuApp1Dot5X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListMainMenuApp1Dot5X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListMainMenuApp1Dot5X.ImageStream");
            imageListMainMenuApp1Dot5X.TransparentColor = System.Drawing.Color.Transparent;
            imageListMainMenuApp1Dot5X.Images.SetKeyName(0, "icon_add24x24.png");
            imageListMainMenuApp1Dot5X.Images.SetKeyName(1, "icon_sub24x24.png");
            imageListMainMenuApp1Dot5X.Images.SetKeyName(2, "icon_clear_all24x24.png");
            imageListMainMenuApp1Dot5X.Images.SetKeyName(3, "icon_cut24x24.png");
            imageListMainMenuApp1Dot5X.Images.SetKeyName(4, "icon_start24x24.png");
            imageListMainMenuApp1Dot5X.Images.SetKeyName(5, "icon_stop24x24.png");
            imageListMainMenuApp1Dot5X.Images.SetKeyName(6, "icon_close24x24.png");
            imageListMainMenuApp1Dot5X.Images.SetKeyName(7, "icon_settings24x24.png");
            // 
            // imageListMainMenuApp2X
            // 
            imageListMainMenuApp2X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListMainMenuApp2X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListMainMenuApp2X.ImageStream");
            imageListMainMenuApp2X.TransparentColor = System.Drawing.Color.Transparent;
            imageListMainMenuApp2X.Images.SetKeyName(0, "icon_add32x32.png");
            imageListMainMenuApp2X.Images.SetKeyName(1, "icon_sub32x32.png");
            imageListMainMenuApp2X.Images.SetKeyName(2, "icon_clear_all32x32.png");
            imageListMainMenuApp2X.Images.SetKeyName(3, "icon_cut32x32.png");
            imageListMainMenuApp2X.Images.SetKeyName(4, "icon_start32x32.png");
            imageListMainMenuApp2X.Images.SetKeyName(5, "icon_stop32x32.png");
            imageListMainMenuApp2X.Images.SetKeyName(6, "icon_close32x32.png");
            imageListMainMenuApp2X.Images.SetKeyName(7, "icon_settings32x32.png");
            // 
            // imageListRegistrationAndHelp1X
            // 
            imageListRegistrationAndHelp1X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListRegistrationAndHelp1X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListRegistrationAndHelp1X.ImageStream");
            imageListRegistrationAndHelp1X.TransparentColor = System.Drawing.Color.Transparent;
            imageListRegistrationAndHelp1X.Images.SetKeyName(0, "icon_buynow16x16.png");
            imageListRegistrationAndHelp1X.Images.SetKeyName(1, "icon_unlock16x16.png");
            imageListRegistrationAndHelp1X.Images.SetKeyName(2, "icon_help16x16.png");
            imageListRegistrationAndHelp1X.Images.SetKeyName(3, "icon_internet16x16.png");
            imageListRegistrationAndHelp1X.Images.SetKeyName(4, "icon_support16x16.png");
            imageListRegistrationAndHelp1X.Images.SetKeyName(5, "icon_feedback16x16.png");
            imageListRegistrationAndHelp1X.Images.SetKeyName(6, "icon_update16x16.png");
            // 
            // imageListRegistrationAndHelp1Dot5X
            // 
            imageListRegistrationAndHelp1Dot5X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListRegistrationAndHelp1Dot5X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListRegistrationAndHelp1Dot5X.ImageStream");
            imageListRegistrationAndHelp1Dot5X.TransparentColor = System.Drawing.Color.Transparent;
            imageListRegistrationAndHelp1Dot5X.Images.SetKeyName(0, "icon_buynow24x24.png");
            imageListRegistrationAndHelp1Dot5X.Images.SetKeyName(1, "icon_unlock24x24.png");
            imageListRegistrationAndHelp1Dot5X.Images.SetKeyName(2, "icon_help24x24.png");
            imageListRegistrationAndHelp1Dot5X.Images.SetKeyName(3, "icon_internet24x24.png");
            imageListRegistrationAndHelp1Dot5X.Images.SetKeyName(4, "icon_support24x24.png");
            imageListRegistrationAndHelp1Dot5X.Images.SetKeyName(5, "icon_feedback24x24.png");
            imageListRegistrationAndHelp1Dot5X.Images.SetKeyName(6, "icon_update24x24.png");
            // 
            // imageListRegistrationAndHelp2X
            // 
            imageListRegistrationAndHelp2X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListRegistrationAndHelp2X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListRegistrationAndHelp2X.ImageStream");
            imageListRegistrationAndHelp2X.TransparentColor = System.Drawing.Color.Transparent;
            imageListRegistrationAndHelp2X.Images.SetKeyName(0, "icon_buynow32x32.png");
            imageListRegistrationAndHelp2X.Images.SetKeyName(1, "icon_unlock32x32.png");
            imageListRegistrationAndHelp2X.Images.SetKeyName(2, "icon_help32x32.png");
            imageListRegistrationAndHelp2X.Images.SetKeyName(3, "icon_internet32x32.png");
            imageListRegistrationAndHelp2X.Images.SetKeyName(4, "icon_support32x32.png");
            imageListRegistrationAndHelp2X.Images.SetKeyName(5, "icon_feedback32x32.png");
            imageListRegistrationAndHelp2X.Images.SetKeyName(6, "icon_update32x32.png");
            // 
            // imageListProducts1X
            // 
            imageListProducts1X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListProducts1X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListProducts1X.ImageStream");
            imageListProducts1X.TransparentColor = System.Drawing.Color.Transparent;
            imageListProducts1X.Images.SetKeyName(0, "icon_zgz16x16.png");
            imageListProducts1X.Images.SetKeyName(1, "icon_jfy16x16.png");
            imageListProducts1X.Images.SetKeyName(2, "icon16x16.png");
            imageListProducts1X.Images.SetKeyName(3, "icon16x16.png");
            imageListProducts1X.Images.SetKeyName(4, "icon16x16.png");
            imageListProducts1X.Images.SetKeyName(5, "audio_converter16x16.png");
            imageListProducts1X.Images.SetKeyName(6, "icon16x16.png");
            imageListProducts1X.Images.SetKeyName(7, "icon16x16.png");
            imageListProducts1X.Images.SetKeyName(8, "icon16x16.png");
            imageListProducts1X.Images.SetKeyName(9, "icon16x16.png");
            imageListProducts1X.Images.SetKeyName(10, "icon16x16.png");
            imageListProducts1X.Images.SetKeyName(11, "icon16x16.png");
            // 
            // imageListProducts1Dot5X
            // 
            imageListProducts1Dot5X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListProducts1Dot5X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListProducts1Dot5X.ImageStream");
            imageListProducts1Dot5X.TransparentColor = System.Drawing.Color.Transparent;
            imageListProducts1Dot5X.Images.SetKeyName(0, "icon_zgz24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(1, "icon_jfy24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(2, "icon24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(3, "icon24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(4, "icon24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(5, "audio_converter24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(6, "icon_cd24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(7, "icon24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(8, "icon24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(9, "icon24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(10, "icon24x24.png");
            imageListProducts1Dot5X.Images.SetKeyName(11, "icon24x24.png");
            // 
            // imageListProducts2X
            // 
            imageListProducts2X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListProducts2X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListProducts2X.ImageStream");
            imageListProducts2X.TransparentColor = System.Drawing.Color.Transparent;
            imageListProducts2X.Images.SetKeyName(0, "icon_zgz32x32.png");
            imageListProducts2X.Images.SetKeyName(1, "icon_jfy32x32.png");
            imageListProducts2X.Images.SetKeyName(2, "icon32x32.png");
            imageListProducts2X.Images.SetKeyName(3, "icon32x32.png");
            imageListProducts2X.Images.SetKeyName(4, "icon32x32.png");
            imageListProducts2X.Images.SetKeyName(5, "audio_converter32x32.png");
            imageListProducts2X.Images.SetKeyName(6, "icon32x32.png");
            imageListProducts2X.Images.SetKeyName(7, "icon32x32.png");
            imageListProducts2X.Images.SetKeyName(8, "icon32x32.png");
            imageListProducts2X.Images.SetKeyName(9, "icon32x32.png");
            imageListProducts2X.Images.SetKeyName(10, "icon32x32.png");
            imageListProducts2X.Images.SetKeyName(11, "icon32x32.png");
            // 
            // imageListToolBox1X
            // 
            imageListToolBox1X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListToolBox1X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListToolBox1X.ImageStream");
            imageListToolBox1X.TransparentColor = System.Drawing.Color.Transparent;
            imageListToolBox1X.Images.SetKeyName(0, "icon_add32x32.png");
            imageListToolBox1X.Images.SetKeyName(1, "icon_sub32x32.png");
            imageListToolBox1X.Images.SetKeyName(2, "icon_start32x32.png");
            imageListToolBox1X.Images.SetKeyName(3, "icon_stop32x32.png");
            imageListToolBox1X.Images.SetKeyName(4, "icon_unlock32x32.png");
            imageListToolBox1X.Images.SetKeyName(5, "icon_help32x32.png");
            // 
            // imageListToolBox1Dot5X
            // 
            imageListToolBox1Dot5X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListToolBox1Dot5X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListToolBox1Dot5X.ImageStream");
            imageListToolBox1Dot5X.TransparentColor = System.Drawing.Color.Transparent;
            imageListToolBox1Dot5X.Images.SetKeyName(0, "icon_add48x48.png");
            imageListToolBox1Dot5X.Images.SetKeyName(1, "icon_sub48x48.png");
            imageListToolBox1Dot5X.Images.SetKeyName(2, "icon_start48x48.png");
            imageListToolBox1Dot5X.Images.SetKeyName(3, "icon_stop48x48.png");
            imageListToolBox1Dot5X.Images.SetKeyName(4, "icon_unlock48x48.png");
            imageListToolBox1Dot5X.Images.SetKeyName(5, "icon_help48x48.png");
            // 
            // imageListToolBox2X
            // 
            imageListToolBox2X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListToolBox2X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListToolBox2X.ImageStream");
            imageListToolBox2X.TransparentColor = System.Drawing.Color.Transparent;
            imageListToolBox2X.Images.SetKeyName(0, "icon_add64x64.png");
            imageListToolBox2X.Images.SetKeyName(1, "icon_sub64x64.png");
            imageListToolBox2X.Images.SetKeyName(2, "icon_start64x64.png");
            imageListToolBox2X.Images.SetKeyName(3, "icon_stop64x64.png");
            imageListToolBox2X.Images.SetKeyName(4, "icon_unlock64x64.png");
            imageListToolBox2X.Images.SetKeyName(5, "icon_help64x64.png");
            // 
            // imageListContextMenuListViewFiles1X
            // 
            imageListContextMenuListViewFiles1X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListContextMenuListViewFiles1X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListContextMenuListViewFiles1X.ImageStream");
            imageListContextMenuListViewFiles1X.TransparentColor = System.Drawing.Color.Transparent;
            imageListContextMenuListViewFiles1X.Images.SetKeyName(0, "icon_cut16x16.png");
            imageListContextMenuListViewFiles1X.Images.SetKeyName(1, "icon_add16x16_2.png");
            imageListContextMenuListViewFiles1X.Images.SetKeyName(2, "icon_sub16x16.png");
            imageListContextMenuListViewFiles1X.Images.SetKeyName(3, "icon_clear_all16x16.png");
            imageListContextMenuListViewFiles1X.Images.SetKeyName(4, "icon_play16x16.png");
            imageListContextMenuListViewFiles1X.Images.SetKeyName(5, "icon_tracks16x16.png");
            // 
            // imageListContextMenuListViewFiles1Dot5X
            // 
            imageListContextMenuListViewFiles1Dot5X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListContextMenuListViewFiles1Dot5X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListContextMenuListViewFiles1Dot5X.ImageStream");
            imageListContextMenuListViewFiles1Dot5X.TransparentColor = System.Drawing.Color.Transparent;
            imageListContextMenuListViewFiles1Dot5X.Images.SetKeyName(0, "icon_cut24x24.png");
            imageListContextMenuListViewFiles1Dot5X.Images.SetKeyName(1, "icon_add24x24.png");
            imageListContextMenuListViewFiles1Dot5X.Images.SetKeyName(2, "icon_sub24x24.png");
            imageListContextMenuListViewFiles1Dot5X.Images.SetKeyName(3, "icon_clear_all24x24.png");
            imageListContextMenuListViewFiles1Dot5X.Images.SetKeyName(4, "icon_play16x16.png");
            imageListContextMenuListViewFiles1Dot5X.Images.SetKeyName(5, "icon_tracks24x24.png");
            // 
            // imageListContextMenuListViewFiles2X
            // 
            imageListContextMenuListViewFiles2X.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageListContextMenuListViewFiles2X.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListContextMenuListViewFiles2X.ImageStream");
            imageListContextMenuListViewFiles2X.TransparentColor = System.Drawing.Color.Transparent;
            imageListContextMenuListViewFiles2X.Images.SetKeyName(0, "icon_cut32x32.png");
            imageListContextMenuListViewFiles2X.Images.SetKeyName(1, "icon_add32x32.png");
            imageListContextMenuListViewFiles2X.Images.SetKeyName(2, "icon_sub32x32.png");
            imageListContextMenuListViewFiles2X.Images.SetKeyName(3, "icon_clear_all32x32.png");
            imageListContextMenuListViewFiles2X.Images.SetKeyName(4, "icon_play32x32.png");
            imageListContextMenuListViewFiles2X.Images.SetKeyName(5, "icon_tracks32x32.png");
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(buttonConverter);
            Controls.Add(groupBoxOutputFolder);
            Controls.Add(groupBoxAudioSettings);
            Controls.Add(groupBoxOutputFormat);
            Controls.Add(toolStripMain);
            Controls.Add(statusStrip);
            Controls.Add(mainMenuStrip);
            Controls.Add(progressBarTotalProgress);
            Controls.Add(labelTotalProgress);
            Controls.Add(progressBarCurrentProgress);
            Controls.Add(labelCurrentProgress);
            Controls.Add(buttonPlay);
            Controls.Add(buttonCutAndCrop);
            Controls.Add(buttonRemove);
            Controls.Add(buttonAdd);
            Controls.Add(listViewFiles);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "FormMain";
            FormClosing += FormMain_FormClosing;
            Load += FormMain_Load;
            Paint += FormMain_Paint;
            contextMenuStripListViewFiles.ResumeLayout(false);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            mainMenuStrip.ResumeLayout(false);
            mainMenuStrip.PerformLayout();
            toolStripMain.ResumeLayout(false);
            toolStripMain.PerformLayout();
            groupBoxOutputFormat.ResumeLayout(false);
            groupBoxOutputFormat.PerformLayout();
            groupBoxAudioSettings.ResumeLayout(false);
            groupBoxOutputFolder.ResumeLayout(false);
            groupBoxOutputFolder.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        
        private string _strFormCaption = "";
        private string _strRunGUID = RendaVik.CGTCommon3.MakeNewGUID();
        private bool _bIsDisplayFirst;
        private long _i64RunBeginTimeStamp; //开始时间戳, 是自1970年1月1日起经过的秒数。
        private System.Threading.SynchronizationContext _syncContext;

        private RendaVik.CGTV2AConverterDLL_X64.CallbackDelegateOnProgress _on_progress_videoconverter;
        private RendaVik.CGTV2AConverterDLL_X64.CallbackDelegateOnComplete _on_complete_videoconverter;

        private int _iConvertTotalCount;
        private int _iConvertCurrentPostion;
        private GTConvertStatus _status;

        private System.IntPtr _instanceConverting = System.IntPtr.Zero;
        private bool _bIsUserCanncel;
        private string _strOperationMessage = "";

        private int _iCustomAudioBitRate = 128;
        private int _iCustomAudioSampleRate = 44100;

        enum GTConvertStatus
        {
            Ready,
            Converting
        }

        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.Button buttonCutAndCrop;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.ColumnHeader columnHeaderFile;
        private System.Windows.Forms.ColumnHeader columnHeaderDuration;
        private System.Windows.Forms.ColumnHeader columnHeaderInfo;
        private System.Windows.Forms.ProgressBar progressBarTotalProgress;
        private System.Windows.Forms.Label labelTotalProgress;
        private System.Windows.Forms.ProgressBar progressBarCurrentProgress;
        private System.Windows.Forms.Label labelCurrentProgress;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mainMenuFile;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemRemove;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemClearAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem mainMenuOptions;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemSettings;
        private System.Windows.Forms.ToolStripMenuItem mainMenuTools;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProducts;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_BDBurner;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_CDRipper;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_MP3AudioRecorder;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_AudioEditor;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_ScreenRecorder;
        private System.Windows.Forms.ToolStripMenuItem mainMenuRegistration;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemBuyNow;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemRegistrationNow;
        private System.Windows.Forms.ToolStripMenuItem mainMenuHelp;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemWebSite;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemSupport;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemUpdate;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton toolboxButtonAdd;
        private System.Windows.Forms.ToolStripButton toolboxButtonRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolboxButtonStart;
        private System.Windows.Forms.ToolStripButton toolboxButtonStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolboxButtonRegistrationNow;
        private System.Windows.Forms.ToolStripButton toolboxButtonHelp;
        private System.Windows.Forms.GroupBox groupBoxOutputFormat;
        private System.Windows.Forms.ComboBox comboBoxOutputFormat;
        private System.Windows.Forms.Label labelOutputFormat;
        private System.Windows.Forms.GroupBox groupBoxAudioSettings;
        private System.Windows.Forms.GroupBox groupBoxOutputFolder;
        private System.Windows.Forms.Label labelOutputFolder;
        private System.Windows.Forms.TextBox textBoxOutputFolder;
        private System.Windows.Forms.Button buttonChangeOutputFolder;
        private System.Windows.Forms.Label labelAudioBitRate;
        private System.Windows.Forms.Label labelAudioSampleRate;
        private System.Windows.Forms.Label labelAudioChannelCount;
        private System.Windows.Forms.Button buttonConverter;
        private System.Windows.Forms.Label labelAudioCodec;
        private System.Windows.Forms.ComboBox comboBoxAudioCodec;
        private System.Windows.Forms.ComboBox comboBoxAudioBitRate;
        private System.Windows.Forms.ComboBox comboBoxAudioSampleRate;
        private System.Windows.Forms.ComboBox comboBoxAudioChannelCount;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_CDBurner;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.OpenFileDialog openFileDialogAddAudioFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripListViewFiles;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCutAndCrop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemove;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlay;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemStart;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ColumnHeader columnHeaderCutAndCrop;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemCutAndCrop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_AudioConverter;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_VoiceMonitor;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItemFeedback;
        private System.Windows.Forms.ImageList imageListMainMenuApp1X;
        private System.Windows.Forms.ImageList imageListMainMenuApp1Dot5X;
        private System.Windows.Forms.ImageList imageListMainMenuApp2X;
        private System.Windows.Forms.ImageList imageListRegistrationAndHelp1X;
        private System.Windows.Forms.ImageList imageListRegistrationAndHelp1Dot5X;
        private System.Windows.Forms.ImageList imageListRegistrationAndHelp2X;
        private System.Windows.Forms.ImageList imageListProducts1X;
        private System.Windows.Forms.ImageList imageListProducts1Dot5X;
        private System.Windows.Forms.ImageList imageListProducts2X;
        private System.Windows.Forms.ImageList imageListToolBox1X;
        private System.Windows.Forms.ImageList imageListToolBox1Dot5X;
        private System.Windows.Forms.ImageList imageListToolBox2X;
        private System.Windows.Forms.ImageList imageListContextMenuListViewFiles1X;
        private System.Windows.Forms.ImageList imageListContextMenuListViewFiles1Dot5X;
        private System.Windows.Forms.ImageList imageListContextMenuListViewFiles2X;
        private System.Windows.Forms.Label labelCustomAudioBitRate;
        private System.Windows.Forms.Label labelCustomAudioSampleRate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectTracks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_VideoConverter;
        private System.Windows.Forms.ToolStripMenuItem menuItemOtherProduct_Video2AudioConverter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    }
}
